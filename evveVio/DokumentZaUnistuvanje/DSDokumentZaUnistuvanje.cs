/*
 * Holds one destruction document in memory as two typed tables, a header and its items, joined by
 * DokumentID. Each table overrides GetRowType and NewRowFromBuilder, so the rows it creates are
 * the typed row classes, whether made by NewRow or by a data adapter's Fill. The typed row
 * properties read and write columns by name and cast the boxed values. The forms insert these
 * tables column by column, naming each parameter after its column, so the column names must match
 * the database columns.
 */
using System;
using System.Data;

namespace evveVio.DokumentZaUnistuvanje
{
    /// <summary>
    /// Typed DataSet of a destruction document: its header (tblDokumentZaUnistuvanje) and items
    /// (tblDokumentZaUnistuvanjeStavka), with the columns of the tables of the same names.
    /// </summary>
    public class DSDokumentZaUnistuvanje : DataSet
    {
        /// <summary>
        /// Both tables are created once in the constructor and exposed only through read-only
        /// properties, so a dataset keeps the same table instances for its whole life.
        /// </summary>
        private tblDokumentZaUnistuvanjeDataTable tableDokument;
        private tblDokumentZaUnistuvanjeStavkaDataTable tableStavka;

        /// <summary>
        /// Adding the tables to Tables makes them part of this dataset; a DataTable can belong to
        /// only one DataSet at a time.
        /// </summary>
        public DSDokumentZaUnistuvanje()
        {
            this.DataSetName = "DSDokumentZaUnistuvanje";
            this.tableDokument = new tblDokumentZaUnistuvanjeDataTable();
            this.tableStavka = new tblDokumentZaUnistuvanjeStavkaDataTable();
            this.Tables.Add(this.tableDokument);
            this.Tables.Add(this.tableStavka);
        }

        public tblDokumentZaUnistuvanjeDataTable tblDokumentZaUnistuvanje
        {
            get { return this.tableDokument; }
        }

        public tblDokumentZaUnistuvanjeStavkaDataTable tblDokumentZaUnistuvanjeStavka
        {
            get { return this.tableStavka; }
        }

        public class tblDokumentZaUnistuvanjeDataTable : DataTable
        {
            public tblDokumentZaUnistuvanjeDataTable() : base("tblDokumentZaUnistuvanje")
            {
                this.Columns.Add("DokumentID", typeof(int));
                this.Columns.Add("Broj", typeof(string));
                this.Columns.Add("Datum", typeof(DateTime));
                this.Columns.Add("FakturaBroj", typeof(string));
                // The empty-string default makes a new row start with "" rather than DBNull, which
                // the string getters cannot cast. Broj and FakturaBroj have no default, so they
                // must be set before they are read.
                this.Columns.Add("CarinskaDeklaracijaBroj", typeof(string)).DefaultValue = string.Empty;
                this.Columns.Add("CarinskaDeklaracijaDatum", typeof(DateTime));
                this.Columns.Add("StokataJaPredal", typeof(string)).DefaultValue = string.Empty;
                this.Columns.Add("StokataJaPrimil", typeof(string)).DefaultValue = string.Empty;
            }

            /// <summary>
            /// The cast holds because NewRow builds its row through NewRowFromBuilder below.
            /// </summary>
            public tblDokumentZaUnistuvanjeRow NewtblDokumentZaUnistuvanjeRow()
            {
                return (tblDokumentZaUnistuvanjeRow)this.NewRow();
            }

            /// <summary>
            /// Tells DataTable which row class this table holds.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(tblDokumentZaUnistuvanjeRow);
            }

            /// <summary>
            /// The table calls this for each row it creates, including NewRow and rows loaded by
            /// SqlDataAdapter.Fill, so the rows of this table are tblDokumentZaUnistuvanjeRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblDokumentZaUnistuvanjeRow(builder);
            }
        }

        public class tblDokumentZaUnistuvanjeRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so code outside the assembly gets rows only from the
            /// table.
            /// </summary>
            internal tblDokumentZaUnistuvanjeRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each property reads its column by name and unboxes the value. A column holding
            /// DBNull, such as one never set, throws InvalidCastException when it is read.
            /// </summary>
            public int DokumentID { get { return (int)this["DokumentID"]; } set { this["DokumentID"] = value; } }
            public string Broj { get { return (string)this["Broj"]; } set { this["Broj"] = value; } }
            public DateTime Datum { get { return (DateTime)this["Datum"]; } set { this["Datum"] = value; } }
            public string FakturaBroj { get { return (string)this["FakturaBroj"]; } set { this["FakturaBroj"] = value; } }
            public string CarinskaDeklaracijaBroj { get { return (string)this["CarinskaDeklaracijaBroj"]; } set { this["CarinskaDeklaracijaBroj"] = value; } }
            public DateTime CarinskaDeklaracijaDatum { get { return (DateTime)this["CarinskaDeklaracijaDatum"]; } set { this["CarinskaDeklaracijaDatum"] = value; } }
            public string StokataJaPredal { get { return (string)this["StokataJaPredal"]; } set { this["StokataJaPredal"] = value; } }
            public string StokataJaPrimil { get { return (string)this["StokataJaPrimil"]; } set { this["StokataJaPrimil"] = value; } }
        }

        /// <summary>
        /// No item column has a default, so every value stays DBNull until set. The form sets
        /// DokumentID in Save and RedenBroj when an item is accepted.
        /// </summary>
        public class tblDokumentZaUnistuvanjeStavkaDataTable : DataTable
        {
            public tblDokumentZaUnistuvanjeStavkaDataTable() : base("tblDokumentZaUnistuvanjeStavka")
            {
                // Links the item to the header's DokumentID; Save copies the header's ID into each
                // item just before inserting it.
                this.Columns.Add("DokumentID", typeof(int));
                // Position of the item within its document, counted from 1; saved items are read
                // back ordered by it.
                this.Columns.Add("RedenBroj", typeof(int));
                this.Columns.Add("ProizvodSifra", typeof(string));
                this.Columns.Add("CarinskaTarifa", typeof(string));
                this.Columns.Add("CarinskaTarifaIme", typeof(string));
                this.Columns.Add("EdMerka", typeof(string));
                this.Columns.Add("Kolicina", typeof(decimal));
                this.Columns.Add("UCDEdMerka", typeof(string));
                this.Columns.Add("UCDKolicina", typeof(decimal));
                this.Columns.Add("UCDMasa", typeof(decimal));
            }

            public tblDokumentZaUnistuvanjeStavkaRow NewtblDokumentZaUnistuvanjeStavkaRow()
            {
                return (tblDokumentZaUnistuvanjeStavkaRow)this.NewRow();
            }

            /// <summary>
            /// Rows.Add throws if the row already belongs to a table, so a row from
            /// NewtblDokumentZaUnistuvanjeStavkaRow can be added only once.
            /// </summary>
            public void AddtblDokumentZaUnistuvanjeStavkaRow(tblDokumentZaUnistuvanjeStavkaRow row)
            {
                this.Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(tblDokumentZaUnistuvanjeStavkaRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblDokumentZaUnistuvanjeStavkaRow(builder);
            }
        }

        public class tblDokumentZaUnistuvanjeStavkaRow : DataRow
        {
            internal tblDokumentZaUnistuvanjeStavkaRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// These getters cast the same way as the header row's, so the int and decimal
            /// properties throw when their column still holds DBNull.
            /// </summary>
            public int DokumentID { get { return (int)this["DokumentID"]; } set { this["DokumentID"] = value; } }
            public int RedenBroj { get { return (int)this["RedenBroj"]; } set { this["RedenBroj"] = value; } }
            public string ProizvodSifra { get { return (string)this["ProizvodSifra"]; } set { this["ProizvodSifra"] = value; } }
            public string CarinskaTarifa { get { return (string)this["CarinskaTarifa"]; } set { this["CarinskaTarifa"] = value; } }
            public string CarinskaTarifaIme { get { return (string)this["CarinskaTarifaIme"]; } set { this["CarinskaTarifaIme"] = value; } }
            public string EdMerka { get { return (string)this["EdMerka"]; } set { this["EdMerka"] = value; } }
            public decimal Kolicina { get { return (decimal)this["Kolicina"]; } set { this["Kolicina"] = value; } }
            public string UCDEdMerka { get { return (string)this["UCDEdMerka"]; } set { this["UCDEdMerka"] = value; } }
            public decimal UCDKolicina { get { return (decimal)this["UCDKolicina"]; } set { this["UCDKolicina"] = value; } }
            public decimal UCDMasa { get { return (decimal)this["UCDMasa"]; } set { this["UCDMasa"] = value; } }
        }
    }
}
