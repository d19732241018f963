/*
 * Stores incoming invoices in SQL Server through the connection inherited from CSQLConnection: one
 * header row in tblVleznaFaktura and one row per line item in tblVleznaFakturaStavka, linked by
 * DokumentID. Save takes a new DokumentID from the IDokumentNumber service and inserts the header
 * and then its items in one transaction. Update rewrites the header and replaces every item,
 * deleting and reinserting them in one transaction. Get loads a header by its Broj, then fills the
 * item table from ViewVleznaFakturaStavki using that header's DokumentID. UpdatePriemnica writes
 * only the receipt link columns, inside a transaction the caller owns and commits.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using evveVio.Base;
using ZalmeDor.Services;
using tblStavkiDataTable = evveVio.VleznaFaktura.DataSet.FakturaStavka.tblStavkiDataTable;
using tblStavkiRow = evveVio.VleznaFaktura.DataSet.FakturaStavka.tblStavkiRow;
using evveVio.SQLConnection;

namespace evveVio.VleznaFaktura
{
    /// <summary>
    /// Every command here runs on the inherited m_conn, which must already be open because
    /// BeginTransaction needs an open connection. Save and Update start their own transaction on
    /// it, so the caller must not have another transaction pending on the same connection.
    /// </summary>
    public class CDBVleznaFaktura : CSQLConnection
    {
        public CDBVleznaFaktura()
        {
        }

        /// <summary>
        /// Returns true once the header and items are committed. On any failure it rolls back and
        /// rethrows, so callers get an exception instead of a false result. The new id is written
        /// into vleznaFaktuta.DocumentID only after the commit succeeds, so a failed save leaves
        /// the object's id unchanged.
        /// </summary>
        public bool Save(CVleznaFaktura vleznaFaktuta)
        {
            int DocumentID = 0;

            // The id is fetched before the transaction starts and outside it. The header and every
            // item row are then inserted with this same value.
            IDokumentNumber number = (IDokumentNumber)oXServices.Services.GetService(typeof(IDokumentNumber));
            DocumentID = number.GetDokumentID();

            bool bRet = false;

            string SQLInsert = " INSERT INTO tblVleznaFaktura " +
                                " (DokumentID,Broj,CarinskaDeklaracijaBroj,CarinskaDeklaracijaDatum,Datum,DatumNaDDO,  " +
                                " Carina,DDV,DrugiTrosoci,Placanje,Magacioner,StokataJaPrimil,StokataJaPredal,  " +
                                " Komentar,Valuta,SredenKurs,Transport,Lon,Carinarnica,Firma,CarinskaIspostava " +
                                " ) VALUES " +
                                " (@DokumentID,@Broj,@CarinskaDeklaracijaBroj,@CarinskaDeklaracijaDatum,@Datum,@DatumNaDDO,  " +
                                " @Carina,@DDV,@DrugiTrosoci,@Plajcajne,@Magacioner,@StokataJaPrimil,@StokataJaPredal,  " +
                                " @Komentar,@Valuta,@SredenKurs,@Transport,@Lon,@Carinarnica,@Firma,@CarinskaIspostava " +
                                " ) ";
            // The header insert and SaveStavki share this transaction, so either the header and
            // all its items are stored or none of them are.
            SqlTransaction transaction = m_conn.BeginTransaction();
            SqlCommand comm = new SqlCommand(SQLInsert, m_conn, transaction);

            try
            {
                comm.Parameters.Add("@DokumentID", SqlDbType.Int).Value = DocumentID;
                comm.Parameters.Add("@Broj", SqlDbType.NVarChar).Value = vleznaFaktuta.Broj;
                comm.Parameters.Add("@CarinskaDeklaracijaBroj", SqlDbType.NVarChar).Value = vleznaFaktuta.CarinskaDeklaracijaBroj;
                comm.Parameters.Add("@CarinskaDeklaracijaDatum", SqlDbType.DateTime).Value = vleznaFaktuta.CarinskaDeklaracijaDatum;
                comm.Parameters.Add("@Datum", SqlDbType.DateTime).Value = vleznaFaktuta.Datum;
                comm.Parameters.Add("@DatumNaDDO", SqlDbType.DateTime).Value = vleznaFaktuta.DatumNaDDO;
                comm.Parameters.Add("@Carina", SqlDbType.Decimal).Value = vleznaFaktuta.Carina;
                comm.Parameters.Add("@DDV", SqlDbType.Decimal).Value = vleznaFaktuta.DDV;
                comm.Parameters.Add("@DrugiTrosoci", SqlDbType.Float).Value = vleznaFaktuta.DrugiTrosoci;
                // The parameter name must match the placeholder in the SQL text, which is
                // @Plajcajne rather than the column name Placanje.
                comm.Parameters.Add("@Plajcajne", SqlDbType.NVarChar).Value = vleznaFaktuta.Placanje;
                comm.Parameters.Add("@Magacioner", SqlDbType.NVarChar).Value = vleznaFaktuta.Magacioner;
                comm.Parameters.Add("@StokataJaPrimil", SqlDbType.NVarChar).Value = vleznaFaktuta.StokataJaPrimil;
                comm.Parameters.Add("@StokataJaPredal", SqlDbType.NVarChar).Value = vleznaFaktuta.StokataJaPredal;
                comm.Parameters.Add("@Komentar", SqlDbType.NVarChar).Value = vleznaFaktuta.Komentar;
                comm.Parameters.Add("@Valuta", SqlDbType.NVarChar).Value = vleznaFaktuta.Valuta;
                comm.Parameters.Add("@SredenKurs", SqlDbType.Float).Value = vleznaFaktuta.SredenKurs;
                comm.Parameters.Add("@Transport", SqlDbType.Float).Value = vleznaFaktuta.Transport;
                comm.Parameters.Add("@Lon", SqlDbType.Bit).Value = vleznaFaktuta.Lon;
                // CarinarnicaSifra is sent as Int while FirmaSifra is sent as NVarChar, so these
                // two codes have different column types.
                comm.Parameters.Add("@Carinarnica", SqlDbType.Int).Value = vleznaFaktuta.CarinarnicaSifra;
                comm.Parameters.Add("@Firma", SqlDbType.NVarChar).Value = vleznaFaktuta.FirmaSifra;
                comm.Parameters.Add("@CarinskaIspostava", SqlDbType.Int).Value = vleznaFaktuta.CarinskaIspostava;

                comm.ExecuteNonQuery();

                //Save Stavki
                SaveStavki(vleznaFaktuta.DTStavki, DocumentID, transaction);
                
                // The commit runs only after every item row was inserted. An exception from
                // SaveStavki skips it and reaches the catch, which rolls back the header as well.
                transaction.Commit();
                vleznaFaktuta.DocumentID = DocumentID;

                bRet = true;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                bRet = false;
                throw ex;
            }
            finally
            {
                // This runs after either Commit or Rollback, so the transaction is released in
                // both outcomes.
                if (transaction != null)
                    transaction.Dispose();
                transaction = null;
            }
            return bRet;
            

        }

        /// <summary>
        /// The header is matched by vleznaFaktuta.DocumentID, so the object must carry the id set
        /// by Save or Get. An id that matches no row makes the UPDATE affect nothing, and no error
        /// is raised for it.
        /// </summary>
        public bool Update(CVleznaFaktura vleznaFaktuta)
        {
            int DocumentID = vleznaFaktuta.DocumentID;

            bool bRet = false;

            // Broj is overwritten like any other column here. Get and UpdatePriemnica look headers
            // up by Broj, so changing it changes how those two methods find this invoice.
            string SQLUpdate = "UPDATE tblVleznaFaktura " +
                                " SET Broj=@Broj,  " +
                                " CarinskaDeklaracijaBroj=@CarinskaDeklaracijaBroj," +
                                "CarinskaDeklaracijaDatum=@CarinskaDeklaracijaDatum, " +
                                "Datum=@Datum,DatumNaDDO=@DatumNaDDO,  " +
                                " Carina=@Carina,DDV=@DDV,DrugiTrosoci=@DrugiTrosoci,Placanje=@Plajcajne,Magacioner=@Magacioner, " +
                                " StokataJaPrimil=@StokataJaPrimil,StokataJaPredal=@StokataJaPredal,  " +
                                " Komentar=@Komentar,Valuta=@Valuta,SredenKurs=@SredenKurs,Transport=@Transport,Lon=@Lon, " +
                                " Carinarnica=@Carinarnica,Firma=@Firma,  " +
                                " CarinskaIspostava=@CarinskaIspostava" +
                                " WHERE DokumentID=@DokumentID ";


            SqlTransaction transaction = m_conn.BeginTransaction();
            SqlCommand comm = new SqlCommand(SQLUpdate, m_conn, transaction);

            try
            {
                comm.Parameters.Add("@DokumentID", SqlDbType.Int).Value = DocumentID;
                comm.Parameters.Add("@Broj", SqlDbType.NVarChar).Value = vleznaFaktuta.Broj;
                comm.Parameters.Add("@CarinskaDeklaracijaBroj", SqlDbType.NVarChar).Value = vleznaFaktuta.CarinskaDeklaracijaBroj;
                comm.Parameters.Add("@CarinskaDeklaracijaDatum", SqlDbType.DateTime).Value = vleznaFaktuta.CarinskaDeklaracijaDatum;
                comm.Parameters.Add("@Datum", SqlDbType.DateTime).Value = vleznaFaktuta.Datum;
                comm.Parameters.Add("@DatumNaDDO", SqlDbType.DateTime).Value = vleznaFaktuta.DatumNaDDO;
                comm.Parameters.Add("@Carina", SqlDbType.Decimal).Value = vleznaFaktuta.Carina;
                comm.Parameters.Add("@DDV", SqlDbType.Decimal).Value = vleznaFaktuta.DDV;
                comm.Parameters.Add("@DrugiTrosoci", SqlDbType.Float).Value = vleznaFaktuta.DrugiTrosoci;
                comm.Parameters.Add("@Plajcajne", SqlDbType.NVarChar).Value = vleznaFaktuta.Placanje;
                comm.Parameters.Add("@Magacioner", SqlDbType.NVarChar).Value = vleznaFaktuta.Magacioner;
                comm.Parameters.Add("@StokataJaPrimil", SqlDbType.NVarChar).Value = vleznaFaktuta.StokataJaPrimil;
                comm.Parameters.Add("@StokataJaPredal", SqlDbType.NVarChar).Value = vleznaFaktuta.StokataJaPredal;
                comm.Parameters.Add("@Komentar", SqlDbType.NVarChar).Value = vleznaFaktuta.Komentar;
                comm.Parameters.Add("@Valuta", SqlDbType.NVarChar).Value = vleznaFaktuta.Valuta;
                comm.Parameters.Add("@SredenKurs", SqlDbType.Float).Value = vleznaFaktuta.SredenKurs;
                comm.Parameters.Add("@Transport", SqlDbType.Float).Value = vleznaFaktuta.Transport;
                comm.Parameters.Add("@Lon", SqlDbType.Bit).Value = vleznaFaktuta.Lon;
                comm.Parameters.Add("@Carinarnica", SqlDbType.Int).Value = vleznaFaktuta.CarinarnicaSifra;
                comm.Parameters.Add("@Firma", SqlDbType.NVarChar).Value = vleznaFaktuta.FirmaSifra;
                comm.Parameters.Add("@CarinskaIspostava", SqlDbType.Int).Value = vleznaFaktuta.CarinskaIspostava;

                comm.ExecuteNonQuery();

                //Save Stavki
                UpdateStavki(vleznaFaktuta.DTStavki, DocumentID, transaction);

                // Committing after UpdateStavki makes the header change and the full item
                // replacement visible together. A failure in either one rolls both back.
                transaction.Commit();

                bRet = true;
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                bRet = false;
                throw ex;
            }
            finally
            {
                if (transaction != null)
                    transaction.Dispose();
                transaction = null;
            }
            return bRet;
        }

        /// <summary>
        /// Replaces the items instead of comparing them: all rows with this id are deleted, then
        /// every row in the table is inserted again through SaveStavki. Example: stored items 1, 2
        /// and 3 with a table holding 1 and 3 leave exactly 1 and 3 in the database, with RedenBroj
        /// taken from the rows as they stand. The caller's transaction makes the delete undone if a
        /// later insert fails.
        /// </summary>
        private void UpdateStavki(tblStavkiDataTable tblStavkiDataTable, int DokumentID, SqlTransaction trancaction)
        {
            try
            {
                string strSQLDelete = "DELETE tblVleznaFakturaStavka " +
                                    " WHERE DokumentID=@DokumentID ";

                SqlCommand commDelete = new SqlCommand(strSQLDelete,m_conn, trancaction);
                
                commDelete.Parameters.Add("@DokumentID", SqlDbType.Int).Value =
                    DokumentID;
                
                commDelete.ExecuteNonQuery();

                SaveStavki(tblStavkiDataTable, DokumentID, trancaction);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Inserts one row for each entry in dtStavki, with a fresh command each time, all under
        /// the given transaction and all tagged with DokumentID. An empty table inserts nothing and
        /// leaves the header without items.
        /// </summary>
        private void SaveStavki(tblStavkiDataTable dtStavki, int DokumentID, SqlTransaction transaction)
        {
            try
            {
                string strSQLInsert = "INSERT INTO tblVleznaFakturaStavka " +
                                        " ( DokumentID,RedenBroj,ProizvodSifra,ProizvodIme,Edmerka,Kolicina,NabavnaCena,    " +
                                        " Tarifa,TarifaProcent,Grupa,GrupaCarina,GrupaDanok,Carina,Danok,DrugiTrosoci, " +
                                        " CarinskaTarifa , CarinskaTarifaIme,   UCDEdMerka, UCDKolicina, UCDMasa " +
                                        " )" +
                                        " VALUES " +
                                        " ( @DokumentID,@RedenBroj,@ProizvodSifra,@ProizvodIme,@Edmerka,@Kolicina,@NabavnaCena,  " +
                                        " @Tarifa,@TarifaProcent,@Grupa,@GrupaCarina,@GrupaDanok,@Carina,@Danok,@DrugiTrosoci,@CarinskaTarifa ," +
                                        " @CarinskaTarifaIme,   @UCDEdMerka, @UCDKolicina, @UCDMasa) ";

                SqlCommand commInsert;

                foreach (tblStavkiRow drStavki in dtStavki.Rows)
                {
                    commInsert = new SqlCommand(strSQLInsert, m_conn, transaction);

                    commInsert.Parameters.Add("@DokumentID", SqlDbType.Int).Value = DokumentID;
                    commInsert.Parameters.Add("@RedenBroj", SqlDbType.Int).Value = drStavki.RedenBroj;
                    commInsert.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = drStavki.ProizvodSifra;
                    commInsert.Parameters.Add("@ProizvodIme", SqlDbType.NVarChar).Value = drStavki.ProizvodIme;
                    // Several row fields map to columns with other names: EdinicaMerka to Edmerka,
                    // Cena to NabavnaCena, TarifaIme to Tarifa and GrupaID to Grupa.
                    commInsert.Parameters.Add("@Edmerka", SqlDbType.NVarChar).Value = drStavki.EdinicaMerka;
                    commInsert.Parameters.Add("@Kolicina", SqlDbType.Float).Value = drStavki.Kolicina;
                    commInsert.Parameters.Add("@NabavnaCena", SqlDbType.Float).Value = drStavki.Cena;
                    commInsert.Parameters.Add("@Tarifa", SqlDbType.NVarChar).Value = drStavki.TarifaIme;
                    commInsert.Parameters.Add("@TarifaProcent", SqlDbType.Float).Value = drStavki.TarifaProcent;
                    commInsert.Parameters.Add("@Grupa", SqlDbType.NVarChar).Value = drStavki.GrupaID;
                    commInsert.Parameters.Add("@GrupaCarina", SqlDbType.Float).Value = drStavki.GrupaCarina;
                    commInsert.Parameters.Add("@GrupaDanok", SqlDbType.Float).Value = drStavki.GrupaDanok;
                    commInsert.Parameters.Add("@Carina", SqlDbType.Float).Value = drStavki.Carina;
                    commInsert.Parameters.Add("@Danok", SqlDbType.Float).Value = drStavki.Danok;
                    // Per-item other costs are written as "0" for every row, whatever the row
                    // holds.
                    commInsert.Parameters.Add("@DrugiTrosoci", SqlDbType.Float).Value = "0";
                    commInsert.Parameters.Add("@CarinskaTarifa", SqlDbType.NVarChar).Value = drStavki.CarinskaTarifa;
                    commInsert.Parameters.Add("@CarinskaTarifaIme", SqlDbType.NVarChar).Value = drStavki.CarinskaTarifaIme;
                    commInsert.Parameters.Add("@UCDEdMerka", SqlDbType.NVarChar).Value = drStavki.UCDEdMerka;
                    commInsert.Parameters.Add("@UCDKolicina", SqlDbType.Float).Value = drStavki.UCDKolicina;
                    commInsert.Parameters.Add("@UCDMasa", SqlDbType.Float).Value = drStavki.UCDMasa;

                    commInsert.ExecuteNonQuery();
                    
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns null when no header has the given Broj. When several headers share it, only the
        /// first row the reader returns is used, because the loop breaks after loading one invoice
        /// and its items.
        /// </summary>
        public CVleznaFaktura Get(string fakturaBroj)
        {
            string SQLSelect = "";
            
            SQLSelect = "SELECT DokumentID, Broj, CarinskaDeklaracijaBroj, CarinskaDeklaracijaDatum, " +
                        " Datum, DatumNaDDO, Carina, DrugiTrosoci, DDV, Placanje, Magacioner, " +
                        " StokataJaPrimil, StokataJaPredal, Komentar, Valuta, SredenKurs, Firma, " +
                        " Transport, Lon, Carinarnica, " +
                        " PriemnicaID,PriemnicaBroj,PriemnicaDatum,CarinskaIspostava " +
                        " FROM tblVleznaFaktura " +
                        " WHERE Broj=@FakturaBroj ";
            
            SqlCommand comm = new SqlCommand(SQLSelect, m_conn);
            comm.Parameters.Add("@FakturaBroj", SqlDbType.NVarChar).Value = fakturaBroj;

            SqlDataReader drObject = null;
            CVleznaFaktura vleznaFaktura = null;
            try
            {
                drObject = comm.ExecuteReader();

                if (drObject != null && drObject.HasRows)
                {
                    while (drObject.Read())
                    {

                        vleznaFaktura = new CVleznaFaktura();
                        // Each column is read only when it is not NULL, so a NULL leaves the
                        // property as a new CVleznaFaktura sets it. Columns 20, 21 and 23 instead
                        // set explicit defaults of 0, an empty string and 0.
                        if (!drObject.IsDBNull(0)) vleznaFaktura.DocumentID = drObject.GetInt32(0);
                        if (!drObject.IsDBNull(1)) vleznaFaktura.Broj = drObject.GetString(1);
                        if (!drObject.IsDBNull(2)) vleznaFaktura.CarinskaDeklaracijaBroj = drObject.GetString(2);
                        if (!drObject.IsDBNull(3)) vleznaFaktura.CarinskaDeklaracijaDatum = drObject.GetDateTime(3);
                        if (!drObject.IsDBNull(4)) vleznaFaktura.Datum = drObject.GetDateTime(4);
                        if (!drObject.IsDBNull(5)) vleznaFaktura.DatumNaDDO = drObject.GetDateTime(5);
                        // Numeric columns go through ReadFloat whatever their SQL type, so decimal
                        // Carina and DDV come back as float.
                        if (!drObject.IsDBNull(6)) vleznaFaktura.Carina = ReadFloat(drObject.GetValue(6));
                        // Ordinals follow the SELECT list, which puts DrugiTrosoci before DDV and
                        // Firma before Transport, unlike the INSERT. Adding a column to the SELECT
                        // means shifting these indexes.
                        if (!drObject.IsDBNull(7)) vleznaFaktura.DrugiTrosoci = ReadFloat(drObject.GetValue(7));
                        if (!drObject.IsDBNull(8)) vleznaFaktura.DDV = ReadFloat(drObject.GetValue(8));
                        if (!drObject.IsDBNull(9)) vleznaFaktura.Placanje = drObject.GetString(9);
                        if (!drObject.IsDBNull(10)) vleznaFaktura.Magacioner = drObject.GetString(10);
                        if (!drObject.IsDBNull(11)) vleznaFaktura.StokataJaPrimil = drObject.GetString(11);
                        if (!drObject.IsDBNull(12)) vleznaFaktura.StokataJaPredal = drObject.GetString(12);
                        if (!drObject.IsDBNull(13)) vleznaFaktura.Komentar = drObject.GetString(13);
                        if (!drObject.IsDBNull(14)) vleznaFaktura.Valuta = drObject.GetString(14);
                        if (!drObject.IsDBNull(15)) vleznaFaktura.SredenKurs = ReadFloat(drObject.GetValue(15));
                        if (!drObject.IsDBNull(16)) vleznaFaktura.FirmaSifra = drObject.GetString(16);
                        if (!drObject.IsDBNull(17)) vleznaFaktura.Transport = ReadFloat(drObject.GetValue(17));
                        if (!drObject.IsDBNull(18)) vleznaFaktura.Lon = drObject.GetBoolean(18);
                        if (!drObject.IsDBNull(19)) vleznaFaktura.CarinarnicaSifra = drObject.GetInt32(19);
                        if (!drObject.IsDBNull(20)) vleznaFaktura.PriemnicaID = drObject.GetInt32(20);
                        else  vleznaFaktura.PriemnicaID = 0;
                        if (!drObject.IsDBNull(21)) vleznaFaktura.PriemnicaBroj = drObject.GetString(21);
                        else vleznaFaktura.PriemnicaBroj = string.Empty;
                        if (!drObject.IsDBNull(22)) vleznaFaktura.PriemnicaDatum = drObject.GetDateTime(22);

                        if (!drObject.IsDBNull(23)) vleznaFaktura.CarinskaIspostava = drObject.GetInt32(23);
                        else vleznaFaktura.CarinskaIspostava = 0;

                        // The header reader is closed before the item query because a connection
                        // normally allows only one open reader at a time. The finally block closes
                        // it again, which has no effect on a reader that is already closed.
                        if (drObject != null)
                            drObject.Close();

                        string SQLStavki = " SELECT * FROM ViewVleznaFakturaStavki WHERE DokumentID=@DokumentID ";
                        SqlCommand commStavki = new SqlCommand(SQLStavki, m_conn);
                        commStavki.Parameters.Add("@DokumentID", SqlDbType.Int).Value = vleznaFaktura.DocumentID;
                        // The adapter fills the typed item table from the view, matching the
                        // view's columns to the table's columns by name.
                        SqlDataAdapter daStavki = new SqlDataAdapter(commStavki);
                        vleznaFaktura.DTStavki = new tblStavkiDataTable();
                        daStavki.Fill(vleznaFaktura.DTStavki);
                        // Leaving after the first row stops the loop from calling Read on the
                        // reader that was just closed.
                        break;

                    }

                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (drObject != null)
                    drObject.Close();
                drObject = null;
            }
            return vleznaFaktura;

        }

        /// <summary>
        /// Converts a boxed numeric value to float by formatting it and parsing it back, using the
        /// current culture on both sides so the decimal separator round-trips. Example: decimal
        /// 12.5 becomes "12,5" under a comma culture and parses back to 12.5f. Values with more
        /// digits than a float holds are rounded.
        /// </summary>
        private float ReadFloat( object oFloat)
        {
            return float.Parse(oFloat.ToString(),
                                System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat);

        }

        /// <summary>
        /// Links a receipt to the invoice by writing its id, number and date onto every header
        /// whose Broj equals vleznaFaktura.Broj. It runs on the caller's transaction and neither
        /// commits nor rolls back, so the caller decides whether the change is kept.
        /// </summary>
        public void UpdatePriemnica(CVleznaFaktura vleznaFaktura, SqlTransaction transaction)
        {
            string sqlUpdate = "UPDATE tblVleznaFaktura " +
                                " SET PriemnicaBroj=@PriemnicaBroj ," +
                                " PriemnicaID=@PriemnicaID ," +
                                " PriemnicaDatum=@PriemnicaDatum " +
                                " WHERE Broj=@FakturaBroj ";
            SqlCommand commUpdate = new SqlCommand(sqlUpdate,m_conn,transaction);

            try
            {
                commUpdate.Parameters.Add("@PriemnicaBroj", SqlDbType.NVarChar).Value = vleznaFaktura.PriemnicaBroj;
                commUpdate.Parameters.Add("@PriemnicaID", SqlDbType.Int).Value = vleznaFaktura.PriemnicaID;
                commUpdate.Parameters.Add("@PriemnicaDatum", SqlDbType.DateTime).Value = vleznaFaktura.PriemnicaDatum;
                commUpdate.Parameters.Add("@FakturaBroj", SqlDbType.NVarChar).Value = vleznaFaktura.Broj;
                
                commUpdate.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
