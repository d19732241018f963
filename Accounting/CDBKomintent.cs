/*
 * Writes partner records to tblKomintent over the inherited connection m_conn. SaveKomintent
 * checks by Firma whether a row exists, then updates or inserts it in a transaction of its own.
 * InsertKomintent adds a whole collection in one transaction and skips codes already present.
 * Every value goes through AddParameter as a string, with OdZemjata mapped to "1" or "0". Errors
 * are shown in a message box and returned as false rather than thrown.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using evveVio.SQLConnection;



namespace Accounting
{
	/// <summary>
	/// Summary description for DBKomintent.
	/// </summary>
	public class CDBKomintent : CSQLConnection, IDBKomintent, IDisposable
	{
		#region Constructors
		
		public CDBKomintent()
		{
		}  
		#endregion

		/// <summary>
		/// Convert.ToString turns a null into an empty string and a boolean into "True" or "False",
		/// which is why OdZemjata is mapped to "1" or "0" before it gets here.
		/// </summary>
		private static void AddParameter(SqlCommand cmd, string name, object value)
		{
			cmd.Parameters.AddWithValue(name, Convert.ToString(value));
		}

		#region IDBKomintent Members

		public bool SaveKomintent(IKomintent Komintent)
		{
			bool saved = true;
			try
			{
				// Save into database
				SqlCommand cmdDB = new SqlCommand();
				cmdDB.Connection = m_conn;
				cmdDB.CommandText = "SELECT * FROM tblKomintent WHERE Firma = @Firma ";
				// @Firma is added once and stays on this same command, so the UPDATE or INSERT
				// below reuses it as the key without adding it again.
				AddParameter(cmdDB, "@Firma", Komintent.Firma);
				SqlDataReader tblSqlreader = cmdDB.ExecuteReader();
                if (tblSqlreader.HasRows)
                {
                    // The reader must be closed before the same connection can run the next
                    // command; both branches close it first.
                    tblSqlreader.Close();
                    string lDomades = "1";
                    if (!Komintent.OdZemjata)
                        lDomades = "0";
                    // Firma is only the key here: every other column is overwritten with the
                    // values in Komintent, including empty strings for null properties.
                    cmdDB.CommandText = "UPDATE tblKomintent SET Ime = @Ime"
                        + ", Adresa = @Adresa, Oznaka = @Oznaka, Mesto = @Mesto"
                        + ",  PostenskiBroj = @PostenskiBroj,ZiroSmetka = @ZiroSmetka"
                        + ", DeponentnaBanka = @DeponentnaBanka,Telefon = @Telefon, telefax = @Telefax"
                        + ", Kontakt = @Kontakt,OdZemjata = @OdZemjata"
                        + ", Distributer = @Distributer  "
                        + "WHERE Firma = @Firma ";
                    AddParameter(cmdDB, "@Ime", Komintent.Ime);
                    AddParameter(cmdDB, "@Adresa", Komintent.Adresa);
                    AddParameter(cmdDB, "@Oznaka", Komintent.Oznaka);
                    AddParameter(cmdDB, "@Mesto", Komintent.Mesto);
                    AddParameter(cmdDB, "@PostenskiBroj", Komintent.PostenskiBroj);
                    AddParameter(cmdDB, "@ZiroSmetka", Komintent.ZiroSmetka);
                    AddParameter(cmdDB, "@DeponentnaBanka", Komintent.DeponentnaBanka);
                    AddParameter(cmdDB, "@Telefon", Komintent.Telefon);
                    AddParameter(cmdDB, "@Telefax", Komintent.Telefax);
                    AddParameter(cmdDB, "@Kontakt", Komintent.Kontakt);
                    AddParameter(cmdDB, "@OdZemjata", lDomades);
                    AddParameter(cmdDB, "@Distributer", Komintent.Distributer);
                }
                else
                {
                    tblSqlreader.Close();
                    string lDomades = "1";
                    if (!Komintent.OdZemjata)
                        lDomades = "0";
                    cmdDB.CommandText = "INSERT INTO tblKomintent (Firma, Ime, Adresa, Mesto, PostenskiBroj, ZiroSmetka, DeponentnaBanka, "
                        + "Telefon, Telefax, Kontakt, OdZemjata, Distributer, Oznaka) VALUES (@Firma"
                        + ", @Ime, @Adresa,  @Mesto"
                        + ", @PostenskiBroj, @ZiroSmetka , "
                        + "@DeponentnaBanka, @Telefon, @Telefax"
                        + " , @Kontakt, @OdZemjata"
                        + ", @Distributer, @Oznaka ) ";
                    AddParameter(cmdDB, "@Ime", Komintent.Ime);
                    AddParameter(cmdDB, "@Adresa", Komintent.Adresa);
                    AddParameter(cmdDB, "@Mesto", Komintent.Mesto);
                    AddParameter(cmdDB, "@PostenskiBroj", Komintent.PostenskiBroj);
                    AddParameter(cmdDB, "@ZiroSmetka", Komintent.ZiroSmetka);
                    AddParameter(cmdDB, "@DeponentnaBanka", Komintent.DeponentnaBanka);
                    AddParameter(cmdDB, "@Telefon", Komintent.Telefon);
                    AddParameter(cmdDB, "@Telefax", Komintent.Telefax);
                    AddParameter(cmdDB, "@Kontakt", Komintent.Kontakt);
                    AddParameter(cmdDB, "@OdZemjata", lDomades);
                    AddParameter(cmdDB, "@Distributer", Komintent.Distributer);
                    AddParameter(cmdDB, "@Oznaka", Komintent.Oznaka);
                }
                // The transaction starts after the existence check, so it covers only the write.
                SqlTransaction tblSqlTrans = null;
                tblSqlTrans = m_conn.BeginTransaction();
                cmdDB.Transaction = tblSqlTrans;

                try
                {
                    cmdDB.ExecuteNonQuery();
                    tblSqlTrans.Commit();
                }
                catch (Exception excTran)
                {
                    // A failed write is rolled back and reported here, and the method returns false.
                    tblSqlTrans.Rollback();
				    MessageBox.Show(excTran.Message.ToString());
                    saved = false;
                }
                tblSqlTrans = null;
			}
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
                saved = false;
            }
            return saved;
		}

		/// <summary>
		/// All partners are written in one transaction that is committed after the loop. False when a
		/// write failed; then the transaction is rolled back and nothing is written.
		/// </summary>
		public bool InsertKomintent(CColKomintent collKomintent)
		{
			bool inserted = true;
			// Save into database
			try
			{
                SqlTransaction tblSqlTrans = null;
                tblSqlTrans = m_conn.BeginTransaction();
				// Iterates whatever the collection's last Initialize or Find call loaded.
				foreach(CKomintent komintent in collKomintent)
				{
					// Each partner gets a fresh command, so the same parameter names can be added
					// again without clashing.
					SqlCommand cmdDB = new SqlCommand();
					cmdDB.Connection = m_conn;
					cmdDB.Transaction = tblSqlTrans;
					string lDomades = "1";
					if(!komintent.OdZemjata)
						lDomades = "0";
                    // The IF runs on the server: a row is inserted only when no row with that
                    // Firma exists. Existing partners are therefore skipped without error; with
                    // codes A and B where A already exists, only B is written.
                    cmdDB.CommandText = "if  (SELECT count (tblKomintent.Firma) FROM tblKomintent WHERE tblKomintent.Firma=@Firma) = 0 INSERT INTO tblKomintent (Firma, Ime, Adresa, Mesto, PostenskiBroj, ZiroSmetka, DeponentnaBanka, "
						+ "Telefon, Telefax, Kontakt, OdZemjata, Distributer, Oznaka) VALUES ( @Firma"
						+ ", @Ime, @Adresa,  @Mesto"
						+ ", @PostenskiBroj, @ZiroSmetka , "
						+ "@DeponentnaBanka, @Telefon, @Telefax"
						+ " , @Kontakt, @OdZemjata"
						+ ", @Distributer, @Oznaka ) ";
					AddParameter(cmdDB, "@Firma", komintent.Firma);
					AddParameter(cmdDB, "@Ime", komintent.Ime);
					AddParameter(cmdDB, "@Adresa", komintent.Adresa);
					AddParameter(cmdDB, "@Mesto", komintent.Mesto);
					AddParameter(cmdDB, "@PostenskiBroj", komintent.PostenskiBroj);
					AddParameter(cmdDB, "@ZiroSmetka", komintent.ZiroSmetka);
					AddParameter(cmdDB, "@DeponentnaBanka", komintent.DeponentnaBanka);
					AddParameter(cmdDB, "@Telefon", komintent.Telefon);
					AddParameter(cmdDB, "@Telefax", komintent.Telefax);
					AddParameter(cmdDB, "@Kontakt", komintent.Kontakt);
					AddParameter(cmdDB, "@OdZemjata", lDomades);
					AddParameter(cmdDB, "@Distributer", komintent.Distributer);
					AddParameter(cmdDB, "@Oznaka", komintent.Oznaka);
					try
					{
						cmdDB.ExecuteNonQuery();
					}
					catch
					{
						// Rolls back here and rethrows, so the commit below is never reached and
						// the outer catch reports the error.
						tblSqlTrans.Rollback();
						throw;
					}
				}
				
				try
				{
					tblSqlTrans.Commit();
				}
				catch(Exception excTran)
				{
                    tblSqlTrans.Rollback();
					MessageBox.Show(excTran.Message.ToString());
					inserted = false;
				}
                tblSqlTrans = null;
			}
			catch(Exception ex)
			{
				// An error inside the loop comes here after its rollback, before any commit is reached.
				MessageBox.Show(ex.ToString());
				inserted = false;
			}
			return inserted;
		}
		#endregion

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}
}
