/*
 * Keeps the return-note data in one DataSet. It extends DSTrebovanje, so the inherited tables come
 * along, and adds a header table of the same shape under its own name plus a two-column norm
 * table. FillPovratnici loads a work order's return-note headers through the inherited
 * FillDokumenti. FillNoramtiv runs its own parameterized query on the shared connection
 * CSQLConnection.m_conn. The nested tables override GetRowType and NewRowFromBuilder, so rows
 * filled from the database come back as the typed row classes the screen casts them to.
 */
using System.Data;
using System.Data.SqlClient;
using evveVio.SQLConnection;
using evveVio.Trebovanje;

namespace evveVio.Povratnica
{
    /// <summary>
    /// Typed DataSet of the return-note screen: the material lines of DSTrebovanje
    /// (TrebovanjeMaterijal, read back from the same stock movements), the return notes of one
    /// work order (tblPovratnica, a header of the requisition's shape) and the norm of one material
    /// (ViewReproMaterijalNormativ).
    /// </summary>
    public class DSPovratnica : DSTrebovanje
    {
        private tblPovratnicaDataTable m_tblPovratnica;
        private ViewReproMaterijalNormativDataTable m_ViewReproMaterijalNormativ;

        /// <summary>
        /// Both tables are added to Tables under their names because the screen's grids bind to
        /// this dataset by table name.
        /// </summary>
        public DSPovratnica()
        {
            DataSetName = "DSPovratnica";
            m_tblPovratnica = new tblPovratnicaDataTable();
            m_ViewReproMaterijalNormativ = new ViewReproMaterijalNormativDataTable();
            Tables.Add(m_tblPovratnica);
            Tables.Add(m_ViewReproMaterijalNormativ);
        }

        public tblPovratnicaDataTable tblPovratnica
        {
            get { return m_tblPovratnica; }
        }

        public ViewReproMaterijalNormativDataTable ViewReproMaterijalNormativ
        {
            get { return m_ViewReproMaterijalNormativ; }
        }

        /// <summary>
        /// Hands tblPovratnica to the inherited FillDokumenti together with the work order's ID and
        /// number.
        /// </summary>
        public void FillPovratnici(int rabotenNalogID, string rabotenNalogBroj)
        {
            FillDokumenti(tblPovratnica, rabotenNalogID, rabotenNalogBroj);
        }

        /// <summary>
        /// The norm and proposed norm of a material in a model, as the norms of the invoice give
        /// them; null when that invoice has no norm for it.
        /// </summary>
        public ViewReproMaterijalNormativRow FillNoramtiv(string fakturaBroj, string modelSifra, string proizvodSifra)
        {
            // Cleared first so that row 0 below always comes from this query and never from an
            // earlier material.
            ViewReproMaterijalNormativ.Clear();
            SqlCommand command = new SqlCommand("SELECT Normativ, PredlozenNormativ FROM ViewReproMaterijalNormativ WHERE FakturaBroj = @FakturaBroj AND ModelSifra = @ModelSifra AND ProizvodSifra = @ProizvodSifra", CSQLConnection.m_conn);
            command.Parameters.Add("@FakturaBroj", SqlDbType.NVarChar).Value = fakturaBroj;
            command.Parameters.Add("@ModelSifra", SqlDbType.NVarChar).Value = modelSifra;
            command.Parameters.Add("@ProizvodSifra", SqlDbType.NVarChar).Value = proizvodSifra;
            // Only the two selected columns are filled. When the view holds several rows for the
            // three keys, the caller still gets only the first.
            new SqlDataAdapter(command).Fill(ViewReproMaterijalNormativ);
            return ViewReproMaterijalNormativ.Rows.Count > 0 ? (ViewReproMaterijalNormativRow)ViewReproMaterijalNormativ.Rows[0] : null;
        }

        /// <summary>
        /// Takes every column of tblTrebovanjeDataTable and only renames the table, so its rows
        /// carry the Broj, Datum, Izdal, Primil and DokumentID fields the screen reads.
        /// </summary>
        public class tblPovratnicaDataTable : tblTrebovanjeDataTable
        {
            public tblPovratnicaDataTable()
                : base("tblPovratnica")
            {
            }

            public tblPovratnicaRow NewtblPovratnicaRow()
            {
                return (tblPovratnicaRow)NewRow();
            }

            protected override System.Type GetRowType()
            {
                return typeof(tblPovratnicaRow);
            }

            /// <summary>
            /// Makes NewRow and the adapter's fills produce tblPovratnicaRow, which the screen's
            /// casts depend on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tblPovratnicaRow(builder);
            }
        }

        public class tblPovratnicaRow : tblTrebovanjeRow
        {
            internal tblPovratnicaRow(DataRowBuilder builder)
                : base(builder)
            {
            }
        }

        public class ViewReproMaterijalNormativDataTable : DataTable
        {
            public ViewReproMaterijalNormativDataTable()
                : base("ViewReproMaterijalNormativ")
            {
                // These names must match the SELECT in FillNoramtiv, because the adapter maps
                // result columns to table columns by name.
                Columns.Add("Normativ", typeof(decimal));
                Columns.Add("PredlozenNormativ", typeof(decimal));
            }

            protected override System.Type GetRowType()
            {
                return typeof(ViewReproMaterijalNormativRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ViewReproMaterijalNormativRow(builder);
            }
        }

        public class ViewReproMaterijalNormativRow : DataRow
        {
            internal ViewReproMaterijalNormativRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Casts the stored value directly, so the column is expected to hold a decimal and not
            /// DBNull.
            /// </summary>
            public decimal Normativ
            {
                get { return (decimal)this["Normativ"]; }
            }

            public decimal PredlozenNormativ
            {
                get { return (decimal)this["PredlozenNormativ"]; }
            }
        }
    }
}
