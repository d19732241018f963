/*
 * A read-only grid that works as a popup list for choosing a product from ViewZProizvedeniModeli.
 * Initialize loads every row. Filter and FilterSifra reload the grid with a substring match on the
 * product name or the product code, and each load replaces dt and rebinds the grid. GetSeletedItem
 * turns the selected row into a CProizvod, and AllowClose permits closing only while a row is
 * selected. Double-clicking sends an Enter keystroke, the same key used to confirm from the
 * keyboard. Every query method returns early when the shared connection is null.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using evveVio.Controls;
using evveVio.Controls.Popup;
using evveVio.SQLConnection;


namespace evveVio.LonIzleznaFaktura
{
    public class ucModelList : System.Windows.Forms.DataGridView, IPopupList
    {
        #region Variables
        private evveVio.SQLConnection.CSQLConnection m_SqlConnection;
        private DataTable dt;
        private string m_CarinskaDeklarcaija;
        System.ComponentModel.IContainer components;
        #endregion

        #region Constructors
        public ucModelList()
        {
            InitializeComponent(); 
            m_CarinskaDeklarcaija = string.Empty;
        }
        #endregion

        #region Methods
        public void Filter(string strFilter)
        {
            if (CSQLConnection.m_conn == null)
            {
                return;
            }
            // The filter is passed as a parameter and wrapped in % on both sides, so "ab" matches
            // "Tabla". A null filter becomes an empty string, which makes LIKE '%%' match every
            // non-null name. Any % or _ typed by the user still acts as a wildcard.
            string SQL = "SELECT * FROM ViewZProizvedeniModeli WHERE ProizvodIme LIKE '%' + @Filter + '%' ";
            SqlCommand query = new SqlCommand(SQL, CSQLConnection.m_conn);
            query.Parameters.Add("@Filter", SqlDbType.NVarChar).Value = strFilter ?? string.Empty;
            SqlDataAdapter adapter = new SqlDataAdapter(query);
            // A fresh DataTable on every call means rows from an earlier search are not carried
            // into the new one.
            dt = new DataTable();
            adapter.Fill(dt);
            this.DataSource = dt;
            this.Refresh();
            this.Focus();
        }
        public bool FilterSifra(string strFilter)
        {
            if (CSQLConnection.m_conn == null)
            {
                return false;
            }
            string SQL = string.Empty;
            SQL = "SELECT * FROM ViewZProizvedeniModeli WHERE ProizvodSifra LIKE '%' + @Filter + '%' ";
            SqlCommand query = new SqlCommand(SQL, CSQLConnection.m_conn);
            query.Parameters.Add("@Filter", SqlDbType.NVarChar).Value = strFilter ?? string.Empty;
            SqlDataAdapter adapter = new SqlDataAdapter(query);
            dt = new DataTable();
            adapter.Fill(dt);
            this.DataSource = dt;
            this.Refresh();
            this.Focus();
            return false;
        }
        /// <summary>
        /// Returns null only when there is no connection. With no row selected it returns a new,
        /// empty CProizvod instead of null.
        /// </summary>
        public object GetSeletedItem()
        {
            if (CSQLConnection.m_conn == null)
            {
                return null;
            }
            Accounting.CProizvod proizvod = new Accounting.CProizvod();
            if (this.SelectedRows != null && this.SelectedRows.Count > 0)
            {
                // MultiSelect is off, so index 0 is the only selected row.
                DataGridViewRow row = SelectedRows[0];
                // The cast to DataRowView works because every load binds a DataTable as the
                // DataSource.
                DataRowView drw = row.DataBoundItem as DataRowView;
                DataRow firstRow = drw.Row;
                proizvod.ProizvodSifra = (string)firstRow["ProizvodSifra"];
                proizvod.ProizvodIme = (string)firstRow["ProizvodIme"];
                proizvod.Edmerka = new Accounting.CEdmerka();
                proizvod.Edmerka.Edmerka = (string)firstRow["Edmerka"];
                // CarinskaTarifa is filled from the CarinskaDeklaracijaID column of the view.
                proizvod.CarinskaTarifa = (string)firstRow["CarinskaDeklaracijaID"];
            }
            return proizvod;
        }
        public void Initialize()
        {
            if (CSQLConnection.m_conn == null)
            {
                return;
            }
            string SQL = string.Empty;
            SQL = "SELECT * FROM ViewZProizvedeniModeli ";
            SqlCommand query = new SqlCommand(SQL, CSQLConnection.m_conn);
            SqlDataAdapter adapter = new SqlDataAdapter(query);
            dt = new DataTable();
            adapter.Fill(dt);
            this.DataSource = dt;
            this.Refresh();
            this.Focus();
        }
        /// <summary>
        /// Closing is permitted only while a row is selected.
        /// </summary>
        public bool AllowClose()
        {
            if (this.SelectedRows != null && this.SelectedRows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Overrides
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Enter is marked as handled before the base handler runs.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
        protected override void OnDoubleClick(EventArgs e)
        {
            // SendKeys sends the Enter keystroke to whichever window is active, so a double-click
            // acts as a keyboard Enter.
            System.Windows.Forms.SendKeys .Send("\r");
            base.OnDoubleClick(e);
        }
        #endregion

        #region Properties
        public string CarinskaDeklarcaija
        {
            get { return m_CarinskaDeklarcaija; }
            set { m_CarinskaDeklarcaija = value; }
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These grid settings give read-only, whole-row, single selection with no user-added rows,
        /// which is what GetSeletedItem and AllowClose rely on.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeRows = false;
            this.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.MultiSelect = false;
            this.ReadOnly = true;
            this.RowHeadersVisible = false;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.StandardTab = true;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
