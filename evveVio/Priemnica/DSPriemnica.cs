/*
 * Keeps the receipt's items in a single four-column table that the DataSet creates and owns. The
 * table overrides GetRowType and NewRowFromBuilder so that every row it creates is a PriemnicaRow,
 * which makes the cast in NewPriemnicaRow hold. Each typed row property reads or writes its column
 * by name.
 */
using System;
using System.Data;

namespace evveVio.Priemnica
{
    /// <summary>
    /// Typed DataSet of a goods receipt: its items (Priemnica), taken from the lines of the
    /// incoming invoice it receives. In memory only; the receipt itself is stored as the link on
    /// tblVleznaFaktura (PriemnicaID, PriemnicaBroj, PriemnicaDatum).
    /// </summary>
    public class DSPriemnica : DataSet
    {
        private PriemnicaDataTable tablePriemnica;

        public DSPriemnica()
        {
            this.DataSetName = "DSPriemnica";
            // The table is created once and added to Tables, so the Priemnica property and the
            // DataSet both expose this same instance.
            this.tablePriemnica = new PriemnicaDataTable();
            this.Tables.Add(this.tablePriemnica);
        }

        public PriemnicaDataTable Priemnica
        {
            get { return this.tablePriemnica; }
        }

        public class PriemnicaDataTable : DataTable
        {
            public PriemnicaDataTable() : base("Priemnica")
            {
                this.Columns.Add("RedenBroj", typeof(int));
                this.Columns.Add("ProizvodIme", typeof(string));
                this.Columns.Add("Edmerka", typeof(string));
                this.Columns.Add("Kolicina", typeof(decimal));
            }

            public PriemnicaRow NewPriemnicaRow()
            {
                // The cast succeeds because NewRowFromBuilder returns a PriemnicaRow. The row
                // stays detached until AddPriemnicaRow adds it.
                return (PriemnicaRow)this.NewRow();
            }

            public void AddPriemnicaRow(PriemnicaRow row)
            {
                this.Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(PriemnicaRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PriemnicaRow(builder);
            }
        }

        public class PriemnicaRow : DataRow
        {
            internal PriemnicaRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each getter casts the raw column value. On a new row whose column was never set, the
            /// value is DBNull and the cast throws InvalidCastException.
            /// </summary>
            public int RedenBroj
            {
                get { return (int)this["RedenBroj"]; }
                set { this["RedenBroj"] = value; }
            }

            public string ProizvodIme
            {
                get { return (string)this["ProizvodIme"]; }
                set { this["ProizvodIme"] = value; }
            }

            public string Edmerka
            {
                get { return (string)this["Edmerka"]; }
                set { this["Edmerka"] = value; }
            }

            public decimal Kolicina
            {
                get { return (decimal)this["Kolicina"]; }
                set { this["Kolicina"] = value; }
            }
        }
    }
}
