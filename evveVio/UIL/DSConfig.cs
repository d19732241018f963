/*
 * Gives the configuration list one table of seven columns whose rows are ViewConfiguracijaRow
 * objects. A SqlDataAdapter fill therefore produces typed rows that ReLoadConfig can cast from
 * Rows and read without null checks. The DataSet builds and owns its single table in the
 * constructor. The table only declares the columns and tells DataTable which row class to build,
 * and the row class turns database nulls into empty text or 0.
 */
using System;
using System.Data;

namespace evveVio.UIL
{
    /// <summary>
    /// Typed DataSet over the view ViewConfiguracija of the year database: every configuration
    /// value with its current value (Vrednost) and its default (DefaultVrednost).
    /// </summary>
    public class DSConfig : DataSet
    {
        private ViewConfiguracijaDataTable tableViewConfiguracija;

        public DSConfig()
        {
            this.DataSetName = "DSConfig";
            this.tableViewConfiguracija = new ViewConfiguracijaDataTable();
            this.Tables.Add(this.tableViewConfiguracija);
        }

        public ViewConfiguracijaDataTable ViewConfiguracija
        {
            get { return this.tableViewConfiguracija; }
        }

        public class ViewConfiguracijaDataTable : DataTable
        {
            public ViewConfiguracijaDataTable() : base("ViewConfiguracija")
            {
                this.Columns.Add("ImeID", typeof(string));
                this.Columns.Add("Opis", typeof(string));
                this.Columns.Add("DefaultVrednost", typeof(string));
                this.Columns.Add("Vrednost", typeof(string));
                this.Columns.Add("Dolzina", typeof(int));
                this.Columns.Add("Tip", typeof(string));
                this.Columns.Add("Ogranicuvanje", typeof(int));
            }

            /// <summary>
            /// Together with NewRowFromBuilder this makes NewRow and a fill create
            /// ViewConfiguracijaRow instances, so the cast in ReLoadConfig's row loop holds for
            /// every row.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ViewConfiguracijaRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ViewConfiguracijaRow(builder);
            }
        }

        /// <summary>
        /// A null text reads as empty and a null number as 0.
        /// </summary>
        public class ViewConfiguracijaRow : DataRow
        {
            internal ViewConfiguracijaRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string ImeID { get { return this.Text("ImeID"); } }
            public string Opis { get { return this.Text("Opis"); } }
            public string DefaultVrednost { get { return this.Text("DefaultVrednost"); } }
            public string Vrednost { get { return this.Text("Vrednost"); } }
            public int Dolzina { get { return this.Number("Dolzina"); } }
            public string Tip { get { return this.Text("Tip"); } }
            public int Ogranicuvanje { get { return this.Number("Ogranicuvanje"); } }

            private string Text(string column)
            {
                // A DBNull Opis, for example, reads as an empty string, so callers can call Trim
                // on any text property.
                return this.IsNull(column) ? string.Empty : (string)this[column];
            }

            private int Number(string column)
            {
                // A DBNull Dolzina or Ogranicuvanje reads as 0, the same as a stored zero.
                return this.IsNull(column) ? 0 : (int)this[column];
            }
        }
    }
}
