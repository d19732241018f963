/*
 * Holds one outgoing invoice in memory and moves it to and from SQL Server over the shared
 * connection CSQLConnection.m_conn. Fill loads the header rows matching a number into
 * tblLonFaktura, then the lines of the first header into tblStavki, ordered by RedenBroj. Save
 * deletes everything stored under a header's DokumentID and inserts the header and every
 * non-deleted line again, all inside one transaction. Each statement is built by Command from one
 * row's column values. The nested table classes fix the columns and make NewRow produce typed rows
 * whose properties cast the stored values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace LonIzleznaFaktura
{
    /// <summary>
    /// Typed DataSet of one outgoing lohn invoice: its header (tblLonFaktura) and its lines
    /// (tblStavki over tblLonFakturaStavka), each line a produced model of one customs declaration.
    /// </summary>
    public class DSIzleznaFaktura : DataSet
    {
        private tblLonFakturaDataTable tabletblLonFaktura;
        private tblStavkiDataTable tabletblStavki;

        public DSIzleznaFaktura()
        {
            this.DataSetName = "DSIzleznaFaktura";
            // Both tables are created once here and added to Tables, so the properties below
            // always return these same instances.
            this.tabletblLonFaktura = new tblLonFakturaDataTable();
            this.tabletblStavki = new tblStavkiDataTable();
            this.Tables.Add(this.tabletblLonFaktura);
            this.Tables.Add(this.tabletblStavki);
        }

        public tblLonFakturaDataTable tblLonFaktura
        {
            get { return this.tabletblLonFaktura; }
        }

        public tblStavkiDataTable tblStavki
        {
            get { return this.tabletblStavki; }
        }

        /// <summary>
        /// Loads the invoice with the given number and its lines; false when there is none.
        /// </summary>
        public bool Fill(string broj)
        {
            // Both tables are emptied first, so a lookup that finds nothing leaves no rows from a
            // previously loaded invoice.
            this.tabletblStavki.Clear();
            this.tabletblLonFaktura.Clear();
            SqlDataAdapter da = new SqlDataAdapter("SELECT * FROM tblLonFaktura WHERE Broj=@Broj", CSQLConnection.m_conn);
            da.SelectCommand.Parameters.Add("@Broj", SqlDbType.NVarChar).Value = broj;
            // The adapter matches result columns to table columns by name; a column returned by
            // SELECT * but not declared in the table is added to it, because that is the adapter's
            // default.
            da.Fill(this.tabletblLonFaktura);
            // With zero headers the method returns false and tblStavki stays empty.
            if (this.tabletblLonFaktura.Rows.Count == 0)
                return false;
            da = new SqlDataAdapter("SELECT * FROM tblLonFakturaStavka WHERE DokumentID=@DokumentID ORDER BY RedenBroj", CSQLConnection.m_conn);
            // The lines come from row 0 only. If several headers share one Broj, all of them stay
            // in tblLonFaktura but only the first one's lines are loaded.
            da.SelectCommand.Parameters.Add("@DokumentID", SqlDbType.Int).Value = this.tabletblLonFaktura[0].DokumentID;
            da.Fill(this.tabletblStavki);
            return true;
        }

        /// <summary>
        /// Stores the header row and the lines under its DokumentID in one transaction, replacing
        /// what was stored under that ID before.
        /// </summary>
        public void Save(tblLonFakturaRow faktura)
        {
            // BeginTransaction needs the shared connection to be open already, and each command
            // made by Command is enlisted in this transaction.
            SqlTransaction trans = CSQLConnection.m_conn.BeginTransaction();
            try
            {
                // The lines are removed before the header. Because the invoice is fully replaced,
                // saving a new invoice and saving an edited one follow the same path.
                foreach (string table in new string[] { "tblLonFakturaStavka", "tblLonFaktura" })
                    Command("DELETE FROM " + table + " WHERE DokumentID=@DokumentID", trans, faktura, "DokumentID").ExecuteNonQuery();
                // The header values come from the faktura argument, not from tblLonFaktura. Each
                // name listed must match a @placeholder in the SQL.
                Command("INSERT INTO tblLonFaktura (DokumentID, Broj, Datum, Firma, Deklaracija, CarinskaDeklaracijaDatum, Odobrenie, Bruto, Komentar, VrednostNaUslugata) " +
                    "VALUES (@DokumentID, @Broj, @Datum, @Firma, @Deklaracija, @CarinskaDeklaracijaDatum, @Odobrenie, @Bruto, @Komentar, @VrednostNaUslugata)",
                    trans, faktura, "DokumentID", "Broj", "Datum", "Firma", "Deklaracija", "CarinskaDeklaracijaDatum", "Odobrenie", "Bruto", "Komentar", "VrednostNaUslugata").ExecuteNonQuery();
                foreach (tblStavkiRow stavka in this.tabletblStavki.Rows)
                {
                    // Reading a Deleted row's values throws, so such rows are skipped. Since the
                    // old lines were already deleted above, skipping a row removes it from
                    // storage.
                    if (stavka.RowState == DataRowState.Deleted)
                        continue;
                    // The header's ID is written onto the in-memory line. This moves new lines,
                    // and lines loaded under another ID, under this header, and it leaves those
                    // rows marked as Modified.
                    stavka.DokumentID = faktura.DokumentID;
                    Command("INSERT INTO tblLonFakturaStavka (DokumentID, RedenBroj, ProizvodSifra, ProizvodIme, Edmerka, CarinskaDeklaracijaBroj, Kolicina, ProdaznaCena, Iznos) " +
                        "VALUES (@DokumentID, @RedenBroj, @ProizvodSifra, @ProizvodIme, @Edmerka, @CarinskaDeklaracijaBroj, @Kolicina, @ProdaznaCena, @Iznos)",
                        trans, stavka, "DokumentID", "RedenBroj", "ProizvodSifra", "ProizvodIme", "Edmerka", "CarinskaDeklaracijaBroj", "Kolicina", "ProdaznaCena", "Iznos").ExecuteNonQuery();
                }
                // AcceptChanges is not called, so row states stay as they were and rows marked
                // Deleted remain in tblStavki.
                trans.Commit();
            }
            catch
            {
                // The rollback undoes only the database work. The DokumentID values written at the
                // line-stamping step stay changed in memory, and the original exception is
                // rethrown.
                trans.Rollback();
                throw;
            }
        }

        /// <summary>
        /// Builds a command on the shared connection inside trans, with one parameter "@" + column
        /// per listed column, taking its value from row[column]. AddWithValue infers each
        /// parameter's type from that value. A column name the row lacks throws ArgumentException.
        /// </summary>
        private static SqlCommand Command(string sql, SqlTransaction trans, DataRow row, params string[] columns)
        {
            SqlCommand command = new SqlCommand(sql, CSQLConnection.m_conn, trans);
            foreach (string column in columns)
                command.Parameters.AddWithValue("@" + column, row[column]);
            return command;
        }

        public class tblLonFakturaDataTable : DataTable
        {
            /// <summary>
            /// The column names must match the database columns and the names Save passes to
            /// Command.
            /// </summary>
            public tblLonFakturaDataTable() : base("tblLonFaktura")
            {
                this.Columns.Add("DokumentID", typeof(int));
                this.Columns.Add("Broj", typeof(string));
                this.Columns.Add("Datum", typeof(DateTime));
                this.Columns.Add("Firma", typeof(string));
                this.Columns.Add("Deklaracija", typeof(string));
                this.Columns.Add("CarinskaDeklaracijaDatum", typeof(DateTime));
                this.Columns.Add("Odobrenie", typeof(string));
                this.Columns.Add("Bruto", typeof(string));
                this.Columns.Add("Komentar", typeof(string));
                this.Columns.Add("VrednostNaUslugata", typeof(decimal));
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row of this table a
            /// tblLonFakturaRow.
            /// </summary>
            public tblLonFakturaRow this[int index]
            {
                get { return (tblLonFakturaRow)this.Rows[index]; }
            }

            public tblLonFakturaRow NewtblLonFakturaRow()
            {
                return (tblLonFakturaRow)this.NewRow();
            }

            protected override Type GetRowType()
            {
                return typeof(tblLonFakturaRow);
            }

            /// <summary>
            /// NewRow and the adapter's Fill both create rows through this override, which is how
            /// loaded rows become typed.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblLonFakturaRow(builder);
            }
        }

        public class tblLonFakturaRow : DataRow
        {
            internal tblLonFakturaRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// The getters cast without a null check, so reading a column that holds DBNull throws
            /// InvalidCastException.
            /// </summary>
            public int DokumentID { get { return (int)this["DokumentID"]; } set { this["DokumentID"] = value; } }
            public string Broj { get { return (string)this["Broj"]; } set { this["Broj"] = value; } }
            public DateTime Datum { get { return (DateTime)this["Datum"]; } set { this["Datum"] = value; } }
            public string Firma { get { return (string)this["Firma"]; } set { this["Firma"] = value; } }
            public string Deklaracija { get { return (string)this["Deklaracija"]; } set { this["Deklaracija"] = value; } }
            public DateTime CarinskaDeklaracijaDatum { get { return (DateTime)this["CarinskaDeklaracijaDatum"]; } set { this["CarinskaDeklaracijaDatum"] = value; } }
            public string Odobrenie { get { return (string)this["Odobrenie"]; } set { this["Odobrenie"] = value; } }
            public string Bruto { get { return (string)this["Bruto"]; } set { this["Bruto"] = value; } }
            public string Komentar { get { return (string)this["Komentar"]; } set { this["Komentar"] = value; } }
            public decimal VrednostNaUslugata { get { return (decimal)this["VrednostNaUslugata"]; } set { this["VrednostNaUslugata"] = value; } }
        }

        public class tblStavkiDataTable : DataTable
        {
            /// <summary>
            /// The table is named tblStavki while the database table is tblLonFakturaStavka. Fill
            /// and Save match columns by name, so the table name does not affect them.
            /// </summary>
            public tblStavkiDataTable() : base("tblStavki")
            {
                this.Columns.Add("DokumentID", typeof(int));
                this.Columns.Add("RedenBroj", typeof(int));
                this.Columns.Add("ProizvodSifra", typeof(string));
                this.Columns.Add("ProizvodIme", typeof(string));
                this.Columns.Add("Edmerka", typeof(string));
                this.Columns.Add("CarinskaDeklaracijaBroj", typeof(string));
                this.Columns.Add("Kolicina", typeof(decimal));
                this.Columns.Add("ProdaznaCena", typeof(decimal));
                this.Columns.Add("Iznos", typeof(decimal));
            }

            public tblStavkiRow NewtblStavkiRow()
            {
                return (tblStavkiRow)this.NewRow();
            }

            protected override Type GetRowType()
            {
                return typeof(tblStavkiRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblStavkiRow(builder);
            }
        }

        /// <summary>
        /// Row type for invoice lines. Save overwrites DokumentID before inserting, so the value
        /// set by a caller is not kept.
        /// </summary>
        public class tblStavkiRow : DataRow
        {
            internal tblStavkiRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int DokumentID { get { return (int)this["DokumentID"]; } set { this["DokumentID"] = value; } }
            public int RedenBroj { get { return (int)this["RedenBroj"]; } set { this["RedenBroj"] = value; } }
            public string ProizvodSifra { get { return (string)this["ProizvodSifra"]; } set { this["ProizvodSifra"] = value; } }
            public string ProizvodIme { get { return (string)this["ProizvodIme"]; } set { this["ProizvodIme"] = value; } }
            public string Edmerka { get { return (string)this["Edmerka"]; } set { this["Edmerka"] = value; } }
            public string CarinskaDeklaracijaBroj { get { return (string)this["CarinskaDeklaracijaBroj"]; } set { this["CarinskaDeklaracijaBroj"] = value; } }
            public decimal Kolicina { get { return (decimal)this["Kolicina"]; } set { this["Kolicina"] = value; } }
            public decimal ProdaznaCena { get { return (decimal)this["ProdaznaCena"]; } set { this["ProdaznaCena"] = value; } }
            /// <summary>
            /// Iznos is stored as it is set; nothing here derives it from Kolicina and
            /// ProdaznaCena.
            /// </summary>
            public decimal Iznos { get { return (decimal)this["Iznos"]; } set { this["Iznos"] = value; } }
        }
    }
}
