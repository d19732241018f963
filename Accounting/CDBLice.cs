using System;

namespace Accounting
{
    #region CDBLice

    /// <summary>
    /// Data access for tblLice, keyed by the Lice column; every command runs on the shared static
    /// connection CSQLConnection.m_conn, so that connection must be open before any method here is
    /// called.
    /// </summary>
    public class CDBLice : evveVio.SQLConnection.CSQLConnection, IDBLice, IDisposable
    {
        #region CDBLice:constructor

        public CDBLice()
        {}
        #endregion CDBLice:constructor

        #region CDBLice:implements IDBLice

        /// <summary>
        /// Inserts or updates one person by its Lice value and returns false when any step fails;
        /// a failed write is rolled back.
        /// </summary>
        public bool SaveLice(ILice Lice)
        {
            bool bRetVal = true;
            bool bUpdate = false;

            try
            {
                //if the person already exists in tblLice update the record, otherwise insert a new one
                //if the person is active, every other record is set to inactive first

                System.Data.SqlClient.SqlCommand comSel = new System.Data.SqlClient.SqlCommand();
                comSel.Connection = evveVio.SQLConnection.CSQLConnection.m_conn;

                comSel.CommandText = "SELECT * FROM tblLice " +
                                     "WHERE Lice = @Lice ";
                comSel.Parameters.AddWithValue("@Lice", Convert.ToString(Lice.Lice));

                // The reader must be closed before another command runs on this connection, which
                // is why both branches call Close first.
                System.Data.SqlClient.SqlDataReader SQLRead = comSel.ExecuteReader();
                
                if (SQLRead.HasRows)//record exists
                {
                    SQLRead.Close();

                    // Only the value "D" marks a person as active; any other value saves the
                    // record without touching the others.
                    if (Lice.Aktivno == "D")
                    {
                        bUpdate = true;
                    }

                    comSel.CommandText = "UPDATE tblLice " +
                                            "SET LiceIme = @LiceIme, " +
                                            "Operator = @Operator, " +
                                            "SifFisk = @SifFisk, " +
                                            "OperMesto = @OperMesto, " +
                                            "Aktivna = @Aktivna " +
                                            "WHERE Lice = @Lice ";
                }
                else//record does not exist
                {
                    SQLRead.Close();

                    if (Lice.Aktivno == "D")
                    {
                        bUpdate = true;
                    }

                    comSel.CommandText = "INSERT INTO tblLice " +
                                            "(Lice, LiceIme, Operator, SifFisk, OperMesto, Aktivna ) " +
                                            "VALUES (" +
                                            "@Lice, " +
                                            "@LiceIme, " +
                                            "@Operator, " +
                                            "@SifFisk, " +
                                            "@OperMesto, " +
                                            "@Aktivna " +
                                            ") ";
                }

                // The @Lice parameter added for the SELECT is kept on the same command and reused
                // by the UPDATE or INSERT below.
                comSel.Parameters.AddWithValue("@LiceIme", Convert.ToString(Lice.LiceIme));
                comSel.Parameters.AddWithValue("@Operator", Convert.ToString(Lice.Operator));
                comSel.Parameters.AddWithValue("@SifFisk", Convert.ToString(Lice.SifraFiskalen));
                comSel.Parameters.AddWithValue("@OperMesto", Convert.ToString(Lice.OperatorskoMesto));
                comSel.Parameters.AddWithValue("@Aktivna", Convert.ToString(Lice.Aktivno));

                System.Data.SqlClient.SqlTransaction transExecute = evveVio.SQLConnection.CSQLConnection.m_conn.BeginTransaction();

                comSel.Transaction = transExecute;

                try
                {
                    if (bUpdate)
                    {
                        // Runs inside the same transaction as the save, so clearing every Aktivna flag
                        // and writing the new active record commit or roll back together; at most one
                        // record is left active.
                        this.SetAktivnaN(transExecute);
                        bUpdate = false;
                    }

                    comSel.ExecuteNonQuery();
                    transExecute.Commit();
                }
                catch (Exception ex)
                {
                    // A failure here rolls back, shows the message and makes the method return false.
                    transExecute.Rollback();
                    System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
                    bRetVal = false;
                }

                transExecute = null;
                
            }
            catch (Exception ex)
            {
                // Errors from the SELECT or from BeginTransaction end up here and make the method
                // return false.
                System.Windows.Forms.MessageBox.Show(ex.Message.ToString());

                bRetVal = false;
            }
            
            return bRetVal;
        }

        #endregion CDBLice:implements IDBLice

        #region CDBLice:additional methods

        /// <summary>
        /// Adds each person in the collection whose Lice value is not yet in tblLice; existing rows
        /// are left unchanged, and the Aktivna flag is stored as given, so several rows may end up
        /// active. False when a write failed; then the transaction is rolled back and nothing is
        /// written.
        /// </summary>
        public bool InsertLice(CColLice collLice)
        {
            bool bRetVal = true;
            try
            {
                System.Data.SqlClient.SqlTransaction transExecute = evveVio.SQLConnection.CSQLConnection.m_conn.BeginTransaction();

                System.Data.SqlClient.SqlCommand comSel;

                foreach(CLice lice in collLice)
                {
                    comSel = new System.Data.SqlClient.SqlCommand();
                    comSel.Connection = evveVio.SQLConnection.CSQLConnection.m_conn;
                    comSel.Transaction = transExecute;

                    // The existence check and the insert are one batch, so a repeated Lice value
                    // within the collection is inserted only once.
                    comSel.CommandText =    "if  (SELECT count (tblLice.Lice) FROM tblLice WHERE tblLice.Lice=@Lice) = 0 " +
                                            "INSERT INTO tblLice " +
                                            "(Lice, LiceIme, Operator, SifFisk, OperMesto, Aktivna ) " +
                                            "VALUES ( " +
                                            "@Lice, " +
                                            "@LiceIme, " +
                                            "@Operator, " +
                                            "@SifFisk, " +
                                            "@OperMesto, " +
                                            "@Aktivna " +
                                            ") ";
                    comSel.Parameters.AddWithValue("@Lice", Convert.ToString(lice.Lice));
                    comSel.Parameters.AddWithValue("@LiceIme", Convert.ToString(lice.LiceIme));
                    comSel.Parameters.AddWithValue("@Operator", Convert.ToString(lice.Operator));
                    comSel.Parameters.AddWithValue("@SifFisk", Convert.ToString(lice.SifraFiskalen));
                    comSel.Parameters.AddWithValue("@OperMesto", Convert.ToString(lice.OperatorskoMesto));
                    comSel.Parameters.AddWithValue("@Aktivna", Convert.ToString(lice.Aktivno));

                    // An exception here rolls the transaction back, skips the commit and goes to the
                    // outer catch.
                    try
                    {
                        comSel.ExecuteNonQuery();
                    }
                    catch
                    {
                        transExecute.Rollback();
                        throw;
                    }
                }

                try
                {
                    transExecute.Commit();
                }
                catch (Exception ex)
                {
                    transExecute.Rollback();
                    System.Windows.Forms.MessageBox.Show(ex.Message.ToString());
                    bRetVal = false;
                }
                
                transExecute = null;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
                bRetVal = false;
            }
            return bRetVal;
        }

        /// <summary>
        /// sets the value of Aktivna to 'N' in all records
        /// </summary>
        private void SetAktivnaN(System.Data.SqlClient.SqlTransaction tran)
        {
            try
            {
                System.Data.SqlClient.SqlCommand comSel = new System.Data.SqlClient.SqlCommand();
                comSel.Connection = evveVio.SQLConnection.CSQLConnection.m_conn;

                // The statement has no WHERE clause, so it clears the flag on every row, including
                // the one about to be saved.
                comSel.CommandText = "UPDATE tblLice " +
                                    "SET Aktivna = 'N'";
                comSel.Transaction = tran;

                try
                {
                    comSel.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion CDBLice:additional methods

        #region IDisposable Members

        public void Dispose()
        {
            
        }

        #endregion
    }

    #endregion CDBLice
}
