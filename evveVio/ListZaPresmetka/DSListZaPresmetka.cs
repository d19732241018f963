/*
 * Holds the data behind the calculation and discharge lists in a typed DataSet that registers one
 * table, tblMaterijal. Each material row carries its own separate list table. Both tables override
 * GetRowType and NewRowFromBuilder so that NewRow builds their typed row class, which is what lets
 * the New...Row methods cast their result. Callers create a row, set every column that has no
 * default, then add it; they fill the lists directly through the material row.
 */
using System;
using System.Data;

namespace evveVio.ListZaPresmetka
{
    /// <summary>
    /// Typed DataSet of the calculation list of an incoming invoice: one tblMaterijal row per
    /// material, each holding its own list (ListZaPresmetka) of the import row followed by the
    /// discharges of the period.
    /// </summary>
    public class DSListZaPresmetka : DataSet
    {
        /// <summary>
        /// The only table in Tables; the per-material lists stay outside the DataSet, with no
        /// relation to it.
        /// </summary>
        private tblMaterijalDataTable tableMaterijal;

        public DSListZaPresmetka()
        {
            this.DataSetName = "DSListZaPresmetka";
            this.tableMaterijal = new tblMaterijalDataTable();
            this.Tables.Add(this.tableMaterijal);
        }

        public tblMaterijalDataTable tblMaterijal
        {
            get { return this.tableMaterijal; }
        }

        /// <summary>
        /// Material columns have no defaults, so each one must be set before its typed getter reads
        /// it, since casting DBNull throws.
        /// </summary>
        public class tblMaterijalDataTable : DataTable
        {
            public tblMaterijalDataTable() : base("tblMaterijal")
            {
                this.Columns.Add("ProizvodSifra", typeof(string));
                this.Columns.Add("ProizvodIme", typeof(string));
                this.Columns.Add("CarinskaTarifa", typeof(string));
                this.Columns.Add("CarinskaTarifaIme", typeof(string));
                this.Columns.Add("Edmerka", typeof(string));
                this.Columns.Add("UvezenaKolicina", typeof(decimal));
                this.Columns.Add("UvozniDavacki", typeof(decimal));
                this.Columns.Add("RazdolzenaKolicina", typeof(decimal));
                this.Columns.Add("OstanatiDavacki", typeof(decimal));
            }

            public tblMaterijalRow NewtblMaterijalRow()
            {
                // NewRow goes through NewRowFromBuilder, which is why this cast holds; the row
                // stays detached until AddtblMaterijalRow.
                return (tblMaterijalRow)this.NewRow();
            }

            public void AddtblMaterijalRow(tblMaterijalRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// GetRowType and NewRowFromBuilder together make the table create tblMaterijalRow;
            /// without them the cast in NewtblMaterijalRow would fail.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(tblMaterijalRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblMaterijalRow(builder);
            }
        }

        public class tblMaterijalRow : DataRow
        {
            /// <summary>
            /// Created with the row and reached only through it. It is not in the DataSet's Tables,
            /// so DataSet-wide operations such as Clear or WriteXml leave it out.
            /// </summary>
            private tblListZaPresmetkaDataTable m_ListZaPresmetka = new tblListZaPresmetkaDataTable();

            internal tblMaterijalRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each getter casts the stored value directly, so reading a column that is still
            /// DBNull throws.
            /// </summary>
            public string ProizvodSifra { get { return (string)this["ProizvodSifra"]; } set { this["ProizvodSifra"] = value; } }
            public string ProizvodIme { get { return (string)this["ProizvodIme"]; } set { this["ProizvodIme"] = value; } }
            public string CarinskaTarifa { get { return (string)this["CarinskaTarifa"]; } set { this["CarinskaTarifa"] = value; } }
            public string CarinskaTarifaIme { get { return (string)this["CarinskaTarifaIme"]; } set { this["CarinskaTarifaIme"] = value; } }
            public string Edmerka { get { return (string)this["Edmerka"]; } set { this["Edmerka"] = value; } }
            public decimal UvezenaKolicina { get { return (decimal)this["UvezenaKolicina"]; } set { this["UvezenaKolicina"] = value; } }
            public decimal UvozniDavacki { get { return (decimal)this["UvozniDavacki"]; } set { this["UvozniDavacki"] = value; } }
            public decimal RazdolzenaKolicina { get { return (decimal)this["RazdolzenaKolicina"]; } set { this["RazdolzenaKolicina"] = value; } }
            public decimal OstanatiDavacki { get { return (decimal)this["OstanatiDavacki"]; } set { this["OstanatiDavacki"] = value; } }

            /// <summary>
            /// The material's list: the import row first, then one row per discharge.
            /// </summary>
            public tblListZaPresmetkaDataTable ListZaPresmetka
            {
                get { return m_ListZaPresmetka; }
            }
        }

        public class tblListZaPresmetkaDataTable : DataTable
        {
            public tblListZaPresmetkaDataTable() : base("tblListZaPresmetka")
            {
                // Datum and the text columns have no default, so every row sets them.
                this.Columns.Add("Datum", typeof(DateTime));
                this.Columns.Add("VidNaDeklracija", typeof(string));
                this.Columns.Add("BrojNaDeklaracija", typeof(string));
                this.Columns.Add("Carinarnica", typeof(string));
                this.Columns.Add("BrojNaFaktura", typeof(string));
                // Defaults of 0 or empty let import and destruction rows skip the export-only and
                // duty columns they do not use.
                this.Columns.Add("UvozniDavacki", typeof(decimal)).DefaultValue = 0m;
                // No default: each row sets it, with the imported quantity on the import row and
                // the discharged quantity on the other rows.
                this.Columns.Add("UvezenaRazdoleznaKolicina", typeof(decimal));
                this.Columns.Add("DobieniModeli", typeof(string)).DefaultValue = string.Empty;
                this.Columns.Add("KolicinaNaIzvezeniModeli", typeof(decimal)).DefaultValue = 0m;
                this.Columns.Add("Normativ", typeof(decimal)).DefaultValue = 0m;
                this.Columns.Add("RazdolzeniDavacki", typeof(decimal)).DefaultValue = 0m;
                // No default: each row sets the balance of duties left after it.
                this.Columns.Add("SostojbaNaDavacki", typeof(decimal));
            }

            public tblListZaPresmetkaRow NewtblListZaPresmetkaRow()
            {
                // The cast holds because NewRowFromBuilder builds tblListZaPresmetkaRow; the new
                // row stays detached until it is added.
                return (tblListZaPresmetkaRow)this.NewRow();
            }

            public void AddtblListZaPresmetkaRow(tblListZaPresmetkaRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The same typed-row pair as in tblMaterijalDataTable; without it
            /// NewtblListZaPresmetkaRow's cast would fail.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(tblListZaPresmetkaRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblListZaPresmetkaRow(builder);
            }
        }

        public class tblListZaPresmetkaRow : DataRow
        {
            internal tblListZaPresmetkaRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Typed accessors cast directly, so reading a column that is still DBNull throws; the
            /// defaults set in the table's constructor avoid that for the defaulted columns.
            /// </summary>
            public DateTime Datum { get { return (DateTime)this["Datum"]; } set { this["Datum"] = value; } }
            public string VidNaDeklracija { get { return (string)this["VidNaDeklracija"]; } set { this["VidNaDeklracija"] = value; } }
            public string BrojNaDeklaracija { get { return (string)this["BrojNaDeklaracija"]; } set { this["BrojNaDeklaracija"] = value; } }
            public string Carinarnica { get { return (string)this["Carinarnica"]; } set { this["Carinarnica"] = value; } }
            public string BrojNaFaktura { get { return (string)this["BrojNaFaktura"]; } set { this["BrojNaFaktura"] = value; } }
            public decimal UvozniDavacki { get { return (decimal)this["UvozniDavacki"]; } set { this["UvozniDavacki"] = value; } }
            public decimal UvezenaRazdoleznaKolicina { get { return (decimal)this["UvezenaRazdoleznaKolicina"]; } set { this["UvezenaRazdoleznaKolicina"] = value; } }
            public string DobieniModeli { get { return (string)this["DobieniModeli"]; } set { this["DobieniModeli"] = value; } }
            public decimal KolicinaNaIzvezeniModeli { get { return (decimal)this["KolicinaNaIzvezeniModeli"]; } set { this["KolicinaNaIzvezeniModeli"] = value; } }
            public decimal Normativ { get { return (decimal)this["Normativ"]; } set { this["Normativ"] = value; } }
            public decimal RazdolzeniDavacki { get { return (decimal)this["RazdolzeniDavacki"]; } set { this["RazdolzeniDavacki"] = value; } }
            public decimal SostojbaNaDavacki { get { return (decimal)this["SostojbaNaDavacki"]; } set { this["SostojbaNaDavacki"] = value; } }
        }
    }
}
