/*
 * Defines a DataSet with one hand-built table whose columns mirror the SELECT in Fill, plus a row
 * class with typed read-only accessors. The table overrides row creation so every row it holds is
 * a tblRabotenNalogRow, which lets callers such as popups cast rows directly. Fill reads work
 * orders into that table through the shared connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace evveVio.RabotenNalog
{
    /// <summary>
    /// Typed DataSet over tblRabotenNalog: the work orders, each for one model of one customs
    /// declaration (through its incoming invoice); Zatvoren "D" marks a closed one.
    /// </summary>
    public class DSRabotenNalog : DataSet
    {
        private tblRabotenNalogDataTable tabletblRabotenNalog;

        public DSRabotenNalog()
        {
            this.DataSetName = "DSRabotenNalog";
            this.tabletblRabotenNalog = new tblRabotenNalogDataTable();
            // The table must be in Tables to belong to this DataSet; the property below returns
            // this same instance.
            this.Tables.Add(this.tabletblRabotenNalog);
        }

        public tblRabotenNalogDataTable tblRabotenNalog
        {
            get { return this.tabletblRabotenNalog; }
        }

        /// <summary>
        /// Loads every work order, in the order they were entered.
        /// </summary>
        public void Fill()
        {
            // The selected column names match the table's columns, so the adapter fills them
            // instead of adding new ones. The table has no primary key, so calling Fill twice
            // appends a second copy of every row.
            SqlDataAdapter da = new SqlDataAdapter("SELECT DokumentID, Broj, Datum, FakturaBroj, CarinskaDeklaracija, ModelSifra, ModelOpis, Kolicina, Zatvoren FROM tblRabotenNalog ORDER BY DokumentID", CSQLConnection.m_conn);
            da.Fill(this.tabletblRabotenNalog);
        }

        public class tblRabotenNalogDataTable : DataTable
        {
            public tblRabotenNalogDataTable() : base("tblRabotenNalog")
            {
                this.Columns.Add("DokumentID", typeof(int));
                this.Columns.Add("Broj", typeof(string));
                this.Columns.Add("Datum", typeof(DateTime));
                this.Columns.Add("FakturaBroj", typeof(string));
                this.Columns.Add("CarinskaDeklaracija", typeof(string));
                this.Columns.Add("ModelSifra", typeof(string));
                this.Columns.Add("ModelOpis", typeof(string));
                this.Columns.Add("Kolicina", typeof(decimal));
                this.Columns.Add("Zatvoren", typeof(string));
            }

            /// <summary>
            /// These two overrides make NewRow and the adapter create tblRabotenNalogRow instances;
            /// without them rows would be plain DataRow objects and casts to the typed row would
            /// fail.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(tblRabotenNalogRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblRabotenNalogRow(builder);
            }
        }

        public class tblRabotenNalogRow : DataRow
        {
            internal tblRabotenNalogRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each accessor casts the stored value directly, so reading a column that holds DBNull
            /// throws InvalidCastException.
            /// </summary>
            public int DokumentID { get { return (int)this["DokumentID"]; } }
            public string Broj { get { return (string)this["Broj"]; } }
            public DateTime Datum { get { return (DateTime)this["Datum"]; } }
            public string FakturaBroj { get { return (string)this["FakturaBroj"]; } }
            public string CarinskaDeklaracija { get { return (string)this["CarinskaDeklaracija"]; } }
            public string ModelSifra { get { return (string)this["ModelSifra"]; } }
            public string ModelOpis { get { return (string)this["ModelOpis"]; } }
            public decimal Kolicina { get { return (decimal)this["Kolicina"]; } }
            public string Zatvoren { get { return (string)this["Zatvoren"]; } }
        }
    }
}
