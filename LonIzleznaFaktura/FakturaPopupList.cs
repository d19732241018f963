/*
 * A read-only grid of outgoing invoices that serves as a popup list. Its rows come from the inner
 * DSIzlezniFakturi, which queries ViewIzleznaFaktura over the shared CSQLConnection.m_conn.
 * Initialize loads every row, FilterSifra loads by invoice-number prefix, and Filter loads by
 * company-name prefix. The hosting popup reads the selected row's first column through
 * GetSeletedItem, and AllowClose permits closing only while a row is selected. A double-click
 * sends an Enter keystroke, so selecting with the mouse goes through the same keyboard path as
 * pressing Enter.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using evveVio.Controls.Popup;
using evveVio.SQLConnection;

namespace LonIzleznaFaktura
{
    public class FakturaPopupList : System.Windows.Forms.DataGridView, evveVio.Controls.Popup.IPopupList
    {
        private DSIzlezniFakturi m_DSIzleznaFaktura;

        public FakturaPopupList()
        {            
            InitializeComponent();
            InitializeDataGrid();
            // The grid is bound to the dataset's one DataTable, which stays empty until Initialize
            // or a filter fills it. Every later fill refills this same table.
            m_DSIzleznaFaktura = new DSIzlezniFakturi();
            this.DataSource = m_DSIzleznaFaktura.ViewIzleznaFaktura;
        }

        /// <summary>
        /// Sets up a read-only grid with single, full-row selection and no adding, deleting or row
        /// resizing, so a selection always means one whole invoice.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
       
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeRows = false;
            this.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.MultiSelect = false;
            this.ReadOnly = true;
            this.RowHeadersVisible = false;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ShowCellErrors = false;
            this.ShowCellToolTips = false;
            this.ShowEditingIcon = false;
            this.ShowRowErrors = false;
            this.StandardTab = true;
           
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        private void InitializeDataGrid() 
        {
            // Adds five columns. They are bound to the view by DataPropertyName, so those names
            // must match the view's column names.
            this.Columns.Clear();

            //FAKTURA broj
            System.Windows.Forms.DataGridViewTextBoxColumn colSifra = new System.Windows.Forms.DataGridViewTextBoxColumn();
           	colSifra.DataPropertyName = "Broj";
            colSifra.ReadOnly = true;
		    colSifra.HeaderText = "Број";
            colSifra.Name = "Broj";

            this.Columns.Add(colSifra);

            //Firma
            System.Windows.Forms.DataGridViewTextBoxColumn colIme = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colIme.DataPropertyName = "Ime";
            colIme.ReadOnly = true;
            colIme.HeaderText = "Фирма";
            colIme.Name = "Ime";
	        
            this.Columns.Add(colIme);

            //Datum
            System.Windows.Forms.DataGridViewTextBoxColumn colDatum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colDatum.DataPropertyName = "Datum";
            colDatum.ReadOnly = true;
            colDatum.HeaderText = "Датум";
            colDatum.Name = "Datum";
	        
            this.Columns.Add(colDatum);

            //Deklaracija broj
            System.Windows.Forms.DataGridViewTextBoxColumn colCarinskaDeklaracijaBroj = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colCarinskaDeklaracijaBroj.DataPropertyName = "CarinskaDeklaracijaBroj";
            colCarinskaDeklaracijaBroj.ReadOnly = true;
            colCarinskaDeklaracijaBroj.HeaderText = "Царинска Декларација";
            colCarinskaDeklaracijaBroj.Name = "CarinskaDeklaracijaBroj";

            this.Columns.Add(colCarinskaDeklaracijaBroj);

            //Priemnica broj
            System.Windows.Forms.DataGridViewTextBoxColumn colPriemnica = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colPriemnica.DataPropertyName = "PriemnicaBroj";
            colPriemnica.ReadOnly = true;
            colPriemnica.HeaderText = "Приемница";
            // The column name "Priemnica" differs from its data property "PriemnicaBroj". Code
            // that looks this column up by name must use "Priemnica".
            colPriemnica.Name = "Priemnica";

            this.Columns.Add(colPriemnica);

        }
        
        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            // Enter is marked handled before the base grid gets the key.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // Queues an Enter keystroke for the focused control, so a double-click on a row
            // accepts it like the keyboard does.
            System.Windows.Forms.SendKeys.Send("\r");

        }

        #region IPopupList Members
        /// <summary>
        /// Reloads rows whose company name starts with the trimmed filter, and ignores the boolean
        /// that FillFilterByFirma returns. A null filter throws at Trim.
        /// </summary>
        public void Filter(string strFilter)
        {
            if (m_DSIzleznaFaktura != null)
            {
                m_DSIzleznaFaktura.FillFilterByFirma(strFilter.Trim());
            }
            Refresh();
        }

        /// <summary>
        /// True only when exactly one invoice matches and its first column equals the trimmed
        /// filter. Filter "12" with rows "12" and "120" returns false and shows both rows. Filter
        /// "120" returns true.
        /// </summary>
        public bool FilterSifra(string strFilter)
        {
            if (m_DSIzleznaFaktura != null)
            {
                bool ret = false;
                ret = m_DSIzleznaFaktura.FillFilterByBroj(strFilter.Trim());
                Refresh();
                return ret;
            }
            return false;
        }

        /// <summary>
        /// Returns the selected row's column 0, the same column FilterSifra compares with the
        /// number, as a string. With no selection it returns an empty string.
        /// </summary>
        public object GetSeletedItem()
        {
            string sifra = string.Empty;
            if (this.SelectedRows != null && this.SelectedRows.Count > 0)
            {
                System.Windows.Forms.DataGridViewRow dataGridRow = this.SelectedRows[0];
                DataRowView drView = dataGridRow.DataBoundItem as DataRowView;
                DataRow drow = drView.Row;
                sifra = drow[0].ToString();
            }

            return sifra;
        }

        /// <summary>
        /// Loads all invoices. If there is no connection, the rows already loaded are kept.
        /// </summary>
        public void Initialize()
        {
            if (m_DSIzleznaFaktura != null)
            {
                m_DSIzleznaFaktura.Fill();
            }
            Refresh();
        }

        public bool AllowClose()
        {
            if (this.SelectedRows != null && this.SelectedRows.Count > 0)
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Owns the single DataTable the grid binds to. Each fill clears its rows first instead of
        /// replacing the table, so the grid's binding stays valid.
        /// </summary>
        internal class DSIzlezniFakturi
        {
            private DataTable m_ViewIzleznaFaktura;
            public DSIzlezniFakturi()
            {
                m_ViewIzleznaFaktura = new DataTable();
            }

            public DataTable ViewIzleznaFaktura
            {
                get { return m_ViewIzleznaFaktura; }
            }

            public void Fill()
            {
                // With no connection, Fill returns quietly and leaves the current rows in place.
                // The two filter methods below do not make this check.
                if(CSQLConnection.m_conn == null)
                    return;

                this.ViewIzleznaFaktura.Rows.Clear();
                //FILL ViewIzleznaFaktura
                string sql = "SELECT * FROM ViewIzleznaFaktura ";

                SqlCommand oSQLCom = new SqlCommand(sql, CSQLConnection.m_conn);
                SqlDataAdapter oSQLDataAdapter = new SqlDataAdapter(oSQLCom);
                oSQLDataAdapter.Fill(this.ViewIzleznaFaktura);
            }

            /// <summary>
            /// Filtriranje po Broj
            /// </summary>
            public bool FillFilterByBroj(string fakturaBroj)
            {
                this.ViewIzleznaFaktura.Rows.Clear();

                // A parameterized prefix match. Any % or _ in the input still acts as a LIKE
                // wildcard.
                string sql = "SELECT * FROM ViewIzleznaFaktura WHERE Broj LIKE @Broj + '%'";
                SqlCommand oSQLCom = new SqlCommand(sql, CSQLConnection.m_conn);
                oSQLCom.Parameters.AddWithValue("@Broj", fakturaBroj);
                SqlDataAdapter oSQLDataAdapter = new SqlDataAdapter(oSQLCom);
                oSQLDataAdapter.Fill(this.ViewIzleznaFaktura);
                // Compares column 0 and the number after trimming both, so trailing spaces in the
                // stored number still count as a match.
                if (this.ViewIzleznaFaktura.Rows.Count == 1 && this.ViewIzleznaFaktura.Rows[0][0].ToString().Trim() == fakturaBroj.Trim())
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Filtriranje po firma Ime
            /// </summary>
            public bool FillFilterByFirma(string firma)
            {

                this.ViewIzleznaFaktura.Rows.Clear();

                // A prefix match on the company name. The input is passed as it is, and Filter has
                // already trimmed it.
                string sql = "SELECT * FROM ViewIzleznaFaktura WHERE Ime LIKE @Ime + '%'";
                SqlCommand oSQLCom = new SqlCommand(sql, CSQLConnection.m_conn);
                oSQLCom.Parameters.AddWithValue("@Ime", firma);
                SqlDataAdapter oSQLDataAdapter = new SqlDataAdapter(oSQLCom);
                oSQLDataAdapter.Fill(this.ViewIzleznaFaktura);
                // Compares the company name column with the untrimmed name, without trimming the
                // column value as FillFilterByBroj does.
                if (this.ViewIzleznaFaktura.Rows.Count == 1 && this.ViewIzleznaFaktura.Rows[0]["Ime"].ToString() == firma)
                {
                    return true;
                }
                return false;
            }
        }
    }
}
