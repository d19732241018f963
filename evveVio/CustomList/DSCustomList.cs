/*
 * Fill rebuilds both tables for one declaration: it empties them, drops the date columns of the
 * previous load and fills tblModeli from one grouped query. It then reads the exports grouped by
 * date and model; walking them in date order, each new date adds a tblIzvozi row and a zero-filled
 * tblModeli column, and each row writes its quantity there for the matching model. Both queries
 * run on CSQLConnection.m_conn.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace evveVio.CustomList
{
    /// <summary>
    /// Typed DataSet of the customs list of one declaration: tblModeli, its models from the norms
    /// with their material value and import duties, and tblIzvozi, the dates of the outgoing lohn
    /// invoices that exported them. Each tblIzvozi row adds to tblModeli a decimal column
    /// "&lt;short date&gt;_&lt;index&gt;" with the quantity of the model exported that day.
    /// </summary>
    public class DSCustomList : DataSet
    {
        private tblModeliDataTable tabletblModeli;
        private tblIzvoziDataTable tabletblIzvozi;

        public DSCustomList()
        {
            this.DataSetName = "DSCustomList";
            this.tabletblModeli = new tblModeliDataTable();
            this.tabletblIzvozi = new tblIzvoziDataTable();
            this.Tables.Add(this.tabletblModeli);
            this.Tables.Add(this.tabletblIzvozi);
        }

        public tblModeliDataTable tblModeli
        {
            get { return this.tabletblModeli; }
        }

        public tblIzvoziDataTable tblIzvozi
        {
            get { return this.tabletblIzvozi; }
        }

        /// <summary>
        /// Loads the list of the declaration. The material value of a model is its quantity times
        /// the sum of norm × purchase price of its materials on the declaration's incoming invoice;
        /// the import duties are its quantity times the sum of norm × the duty and tax per unit of
        /// those invoice lines.
        /// </summary>
        public void Fill(string deklaracija)
        {
            this.tabletblModeli.Clear();
            this.tabletblIzvozi.Clear();
            // Drops the date columns a previous Fill added: with two dates loaded there are eight
            // columns, and index 6 is removed twice. Without this, a new declaration would keep
            // the old date columns.
            while (this.tabletblModeli.Columns.Count > tblModeliDataTable.FixedColumns)
                this.tabletblModeli.Columns.RemoveAt(tblModeliDataTable.FixedColumns);

            // One row per normative line: the LEFT joins keep a model with no materials or no
            // matching invoice line, and ISNULL turns its empty sum into 0. For a model of
            // quantity 100 whose materials have norm 2 at price 1.5 and norm 0.5 at price 4,
            // MaterijalnaVrednost is 100 × (3 + 2) = 500.
            SqlDataAdapter da = new SqlDataAdapter("SELECT tblProizvodNormativ.ProizvodSifra, tblProizvodNormativ.ProizvodIme, tblProizvodNormativ.CarinskaTarifaIme, tblProizvodNormativ.Kolicina, " +
                "tblProizvodNormativ.Kolicina * ISNULL(SUM(tblReproMaterijaProizvod.Normativ * tblVleznaFakturaStavka.NabavnaCena), 0) AS MaterijalnaVrednost, " +
                "tblProizvodNormativ.Kolicina * ISNULL(SUM(tblReproMaterijaProizvod.Normativ * (tblVleznaFakturaStavka.Carina + tblVleznaFakturaStavka.Danok) / tblVleznaFakturaStavka.Kolicina), 0) AS UvozniDavacki " +
                "FROM tblProizvodNormativ LEFT OUTER JOIN tblReproMaterijaProizvod ON tblProizvodNormativ.FakturaBroj = tblReproMaterijaProizvod.FakturaBroj AND tblProizvodNormativ.ProizvodSifra = tblReproMaterijaProizvod.ModelSifra " +
                "LEFT OUTER JOIN tblVleznaFaktura ON tblProizvodNormativ.FakturaBroj = tblVleznaFaktura.Broj " +
                "LEFT OUTER JOIN tblVleznaFakturaStavka ON tblVleznaFaktura.DokumentID = tblVleznaFakturaStavka.DokumentID AND tblReproMaterijaProizvod.ProizvodSifra = tblVleznaFakturaStavka.ProizvodSifra " +
                "WHERE tblProizvodNormativ.CarinskaDeklaracijaBroj = @Deklaracija " +
                "GROUP BY tblProizvodNormativ.ProizvodSifra, tblProizvodNormativ.ProizvodIme, tblProizvodNormativ.CarinskaTarifaIme, tblProizvodNormativ.Kolicina " +
                "ORDER BY tblProizvodNormativ.ProizvodSifra", CSQLConnection.m_conn);
            da.SelectCommand.Parameters.Add("@Deklaracija", SqlDbType.NVarChar).Value = deklaracija;
            // The result columns match the six fixed columns by name.
            da.Fill(this.tabletblModeli);

            // Grouping gives each date and model once, so the loop assigns instead of adding;
            // ordering by date keeps a day's rows together, which the new-date test depends on.
            da = new SqlDataAdapter("SELECT tblLonFaktura.Datum, tblLonFakturaStavka.ProizvodSifra, SUM(tblLonFakturaStavka.Kolicina) AS Kolicina " +
                "FROM tblLonFaktura INNER JOIN tblLonFakturaStavka ON tblLonFaktura.DokumentID = tblLonFakturaStavka.DokumentID " +
                "WHERE tblLonFakturaStavka.CarinskaDeklaracijaBroj = @Deklaracija " +
                "GROUP BY tblLonFaktura.Datum, tblLonFakturaStavka.ProizvodSifra ORDER BY tblLonFaktura.Datum", CSQLConnection.m_conn);
            da.SelectCommand.Parameters.Add("@Deklaracija", SqlDbType.NVarChar).Value = deklaracija;
            DataTable izvozi = new DataTable();
            da.Fill(izvozi);
            // Name of the current date's column, kept across the rows of the same date.
            string column = null;
            foreach (DataRow izvoz in izvozi.Rows)
            {
                DateTime datum = Convert.ToDateTime(izvoz["Datum"]);
                // A new date starts when nothing is loaded yet or the date differs from the last
                // tblIzvozi row.
                if (this.tabletblIzvozi.Rows.Count == 0 || this.tabletblIzvozi[this.tabletblIzvozi.Rows.Count - 1].Datum != datum)
                {
                    // The suffix is the count of dates before this one, so the third date ends in
                    // "_2" and every name is unique; the date part follows the current culture's
                    // short date format.
                    column = datum.ToShortDateString() + "_" + this.tabletblIzvozi.Rows.Count;
                    this.tabletblIzvozi.Rows.Add(datum);
                    this.tabletblModeli.Columns.Add(column, typeof(decimal));
                    // Every model starts at 0, so one not exported that day shows zero instead of
                    // DBNull.
                    foreach (tblModeliRow model in this.tabletblModeli)
                        model[column] = 0m;
                }
                // An exported model with no tblModeli row is skipped.
                foreach (tblModeliRow model in this.tabletblModeli)
                    if (model.ProizvodSifra == (string)izvoz["ProizvodSifra"])
                        model[column] = Convert.ToDecimal(izvoz["Kolicina"]);
            }
            // Marks the loaded rows unchanged, so the table reports no pending changes.
            this.tabletblModeli.AcceptChanges();
        }

        public class tblModeliDataTable : DataTable, IEnumerable
        {
            /// <summary>
            /// The number of columns the constructor adds; the date columns start at this index.
            /// </summary>
            internal const int FixedColumns = 6;

            public tblModeliDataTable() : base("tblModeli")
            {
                this.Columns.Add("ProizvodSifra", typeof(string));
                this.Columns.Add("ProizvodIme", typeof(string));
                this.Columns.Add("CarinskaTarifaIme", typeof(string));
                this.Columns.Add("Kolicina", typeof(decimal));
                this.Columns.Add("MaterijalnaVrednost", typeof(decimal));
                this.Columns.Add("UvozniDavacki", typeof(decimal));
            }

            /// <summary>
            /// Lets a foreach over the table itself yield its rows, cast to tblModeliRow in Fill.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// Together with NewRowFromBuilder, makes every row of the table, including those
            /// da.Fill adds, a tblModeliRow, so the casts succeed.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(tblModeliRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblModeliRow(builder);
            }
        }

        public class tblModeliRow : DataRow
        {
            internal tblModeliRow(DataRowBuilder builder) : base(builder)
            {
            }

            /// <summary>
            /// Each accessor casts the stored value directly, so a DBNull makes it throw.
            /// </summary>
            public string ProizvodSifra { get { return (string)this["ProizvodSifra"]; } }
            public string ProizvodIme { get { return (string)this["ProizvodIme"]; } }
            public string CarinskaTarifaIme { get { return (string)this["CarinskaTarifaIme"]; } }
            public decimal Kolicina { get { return (decimal)this["Kolicina"]; } }
            public decimal MaterijalnaVrednost { get { return (decimal)this["MaterijalnaVrednost"]; } }
            public decimal UvozniDavacki { get { return (decimal)this["UvozniDavacki"]; } }
        }

        public class tblIzvoziDataTable : DataTable
        {
            public tblIzvoziDataTable() : base("tblIzvozi")
            {
                this.Columns.Add("Datum", typeof(DateTime));
            }

            public tblIzvoziRow this[int index]
            {
                get { return (tblIzvoziRow)this.Rows[index]; }
            }

            protected override Type GetRowType()
            {
                return typeof(tblIzvoziRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblIzvoziRow(builder);
            }
        }

        public class tblIzvoziRow : DataRow
        {
            internal tblIzvoziRow(DataRowBuilder builder) : base(builder)
            {
            }

            public DateTime Datum { get { return (DateTime)this["Datum"]; } }
        }
    }
}
