/*
 * Holds an invoice's lines and its per-group customs totals as two typed tables in which every
 * column has a default. Rows made by NewRow therefore start with empty strings and zeros, and the
 * typed properties can cast without DBNull checks. The invoice screen binds its grid to tblStavki,
 * copies loaded lines into it by column name and enumerates it directly with foreach. Its
 * calculation clears tblGrupa and rebuilds one row per group from the lines. Both tables override
 * the row type and instance creation, so new rows, clones and copies stay typed.
 */
using System;
using System.Collections;
using System.Data;

namespace evveVio.VleznaFaktura.DataSet
{
    /// <summary>
    /// The lines of one incoming invoice (tblStavki, as ViewVleznaFakturaStavki names them) and
    /// its customs groups (tblGrupa: the duty and tax the declaration charges each group).
    /// New rows hold "" and 0, never DBNull.
    /// </summary>
    public class FakturaStavka : global::System.Data.DataSet
    {
        public FakturaStavka()
        {
            this.DataSetName = "FakturaStavka";
            this.Tables.Add(new tblStavkiDataTable());
            this.Tables.Add(new tblGrupaDataTable());
        }

        public tblStavkiDataTable tblStavki
        {
            // The table is looked up by the name its constructor passes to DataTable, so the two
            // names must stay equal.
            get { return (tblStavkiDataTable)this.Tables["tblStavki"]; }
        }

        public tblGrupaDataTable tblGrupa
        {
            get { return (tblGrupaDataTable)this.Tables["tblGrupa"]; }
        }

        /// <summary>
        /// Adds each named column with the given type and default; for example, AddColumns(t,
        /// typeof(decimal), 0m, "Cena") gives new rows Cena = 0.
        /// </summary>
        private static void AddColumns(DataTable table, Type type, object defaultValue, params string[] names)
        {
            foreach (string name in names)
                table.Columns.Add(name, type).DefaultValue = defaultValue;
        }

        public class tblStavkiDataTable : DataTable, IEnumerable
        {
            public tblStavkiDataTable() : base("tblStavki")
            {
                // The line number, which the invoice screen renumbers 1..n on every recalculation.
                AddColumns(this, typeof(int), 0, "RedenBroj");
                AddColumns(this, typeof(string), "", "ProizvodSifra", "ProizvodIme", "EdinicaMerka", "TarifaIme", "GrupaID",
                    "CarinskaTarifa", "CarinskaTarifaIme", "UCDEdMerka");
                // Money and quantity columns default to 0m, so the decimal casts in the row
                // properties hold for new rows.
                AddColumns(this, typeof(decimal), 0m, "Kolicina", "Cena", "TarifaProcent", "GrupaCarina", "GrupaDanok",
                    "Carina", "Danok", "UCDKolicina", "UCDMasa");
            }

            public tblStavkiRow NewtblStavkiRow()
            {
                return (tblStavkiRow)this.NewRow();
            }

            /// <summary>
            /// Lets foreach run over the table itself; the loop variable's declared type casts each
            /// DataRow to tblStavkiRow, which holds because of the overrides below.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            protected override Type GetRowType()
            {
                return typeof(tblStavkiRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblStavkiRow(builder);
            }

            /// <summary>
            /// Overriding CreateInstance makes Clone and Copy return a tblStavkiDataTable rather
            /// than a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new tblStavkiDataTable();
            }
        }

        public class tblStavkiRow : DataRow
        {
            internal tblStavkiRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each getter casts the stored object directly, so a DBNull written into a column, for
            /// example by copying a null from another table, makes the getter throw
            /// InvalidCastException.
            /// </summary>
            public int RedenBroj { get { return (int)this["RedenBroj"]; } set { this["RedenBroj"] = value; } }
            public string ProizvodSifra { get { return (string)this["ProizvodSifra"]; } set { this["ProizvodSifra"] = value; } }
            public string ProizvodIme { get { return (string)this["ProizvodIme"]; } set { this["ProizvodIme"] = value; } }
            public string EdinicaMerka { get { return (string)this["EdinicaMerka"]; } set { this["EdinicaMerka"] = value; } }
            public string TarifaIme { get { return (string)this["TarifaIme"]; } set { this["TarifaIme"] = value; } }
            public string GrupaID { get { return (string)this["GrupaID"]; } set { this["GrupaID"] = value; } }
            public string CarinskaTarifa { get { return (string)this["CarinskaTarifa"]; } set { this["CarinskaTarifa"] = value; } }
            public string CarinskaTarifaIme { get { return (string)this["CarinskaTarifaIme"]; } set { this["CarinskaTarifaIme"] = value; } }
            public string UCDEdMerka { get { return (string)this["UCDEdMerka"]; } set { this["UCDEdMerka"] = value; } }
            public decimal Kolicina { get { return (decimal)this["Kolicina"]; } set { this["Kolicina"] = value; } }
            public decimal Cena { get { return (decimal)this["Cena"]; } set { this["Cena"] = value; } }
            public decimal TarifaProcent { get { return (decimal)this["TarifaProcent"]; } set { this["TarifaProcent"] = value; } }
            public decimal GrupaCarina { get { return (decimal)this["GrupaCarina"]; } set { this["GrupaCarina"] = value; } }
            public decimal GrupaDanok { get { return (decimal)this["GrupaDanok"]; } set { this["GrupaDanok"] = value; } }
            public decimal Carina { get { return (decimal)this["Carina"]; } set { this["Carina"] = value; } }
            public decimal Danok { get { return (decimal)this["Danok"]; } set { this["Danok"] = value; } }
            public decimal UCDKolicina { get { return (decimal)this["UCDKolicina"]; } set { this["UCDKolicina"] = value; } }
            public decimal UCDMasa { get { return (decimal)this["UCDMasa"]; } set { this["UCDMasa"] = value; } }
        }

        public class tblGrupaDataTable : DataTable
        {
            public tblGrupaDataTable() : base("tblGrupa")
            {
                // GrupaID is the key the invoice screen uses to match lines to groups; the empty
                // string means no group.
                AddColumns(this, typeof(string), "", "GrupaID");
                AddColumns(this, typeof(decimal), 0m, "VkupnoCarina", "VkupnoDanok");
            }

            public tblGrupaRow NewtblGrupaRow()
            {
                return (tblGrupaRow)this.NewRow();
            }

            protected override Type GetRowType()
            {
                return typeof(tblGrupaRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblGrupaRow(builder);
            }

            protected override DataTable CreateInstance()
            {
                return new tblGrupaDataTable();
            }
        }

        public class tblGrupaRow : DataRow
        {
            internal tblGrupaRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string GrupaID { get { return (string)this["GrupaID"]; } set { this["GrupaID"] = value; } }
            /// <summary>
            /// The group's duty and tax, as the invoice screen takes them from the first line of
            /// the group.
            /// </summary>
            public decimal VkupnoCarina { get { return (decimal)this["VkupnoCarina"]; } set { this["VkupnoCarina"] = value; } }
            public decimal VkupnoDanok { get { return (decimal)this["VkupnoDanok"]; } set { this["VkupnoDanok"] = value; } }
        }
    }
}
