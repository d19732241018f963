using System.Data;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace evveVio.VleznaFaktura
{
    /// <summary>
    /// The invoices of the picker (ViewVleznaFaktura: Broj first). The table has its columns
    /// before the grid binds to it, and every fill clears and refills it, so the grid stays bound.
    /// </summary>
    public class DSVleznaFaktura
    {
        private DataTable m_ViewVleznaFaktura = new DataTable("ViewVleznaFaktura");

        public DSVleznaFaktura()
        {
            foreach (string column in new string[] { "Broj", "Ime", "CarinskaDeklaracijaBroj", "PriemnicaBroj" })
                m_ViewVleznaFaktura.Columns.Add(column, typeof(string));
            m_ViewVleznaFaktura.Columns.Add("Datum", typeof(System.DateTime));
        }

        public DataTable ViewVleznaFaktura
        {
            get { return m_ViewVleznaFaktura; }
        }

        public void Fill()
        {
            if (CSQLConnection.m_conn == null)
                return;
            FillView("SELECT * FROM ViewVleznaFaktura ORDER BY Broj", null, null);
        }

        /// <summary>
        /// Invoices whose number starts with the filter; true when just one is left and it is the
        /// number itself.
        /// </summary>
        public bool FillFilterByBroj(string fakturaBroj)
        {
            FillView("SELECT * FROM ViewVleznaFaktura WHERE Broj LIKE @Broj + '%' ORDER BY Broj", "@Broj", fakturaBroj);
            return m_ViewVleznaFaktura.Rows.Count == 1 && m_ViewVleznaFaktura.Rows[0][0].ToString().Trim() == fakturaBroj.Trim();
        }

        /// <summary>
        /// Invoices of the partners whose name starts with the filter.
        /// </summary>
        public void FillFilterByFirma(string firma)
        {
            FillView("SELECT * FROM ViewVleznaFaktura WHERE Ime LIKE @Ime + '%' ORDER BY Broj", "@Ime", firma);
        }

        private void FillView(string sql, string parameter, string value)
        {
            m_ViewVleznaFaktura.Rows.Clear();
            SqlCommand comm = new SqlCommand(sql, CSQLConnection.m_conn);
            if (parameter != null)
                comm.Parameters.Add(parameter, SqlDbType.NVarChar).Value = value;
            new SqlDataAdapter(comm).Fill(m_ViewVleznaFaktura);
        }
    }
}
