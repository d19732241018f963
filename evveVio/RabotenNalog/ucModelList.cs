/*
 * Shows a read-only grid of product rows from ViewProizvodNormativ for one customs declaration,
 * serving as the list inside a popup. Every query filters on the declaration number held in
 * CarinskaDeklarcaija, so it must be set before Initialize, Filter or FilterSifra load rows. Each
 * of those methods replaces dt with a fresh table and binds it as DataSource. GetSeletedItem then
 * builds a CProizvod from the row bound to the first selected grid row. Double-clicks are replayed
 * as an Enter keystroke, and AllowClose reports whether any row is selected.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Accounting;
using evveVio.Controls.Popup;
using System.Data.SqlClient;
using evveVio.SQLConnection;


namespace evveVio.RabotenNalog
{
    public class ucModelList : DataGridView, IPopupList
    {
        private System.ComponentModel.IContainer components = null;
        CSQLConnection m_SqlConnection;

        /// <summary>
        /// Latest query result, bound as DataSource; each load replaces the table rather than
        /// refilling it.
        /// </summary>
        DataTable dt;
        /// <summary>
        /// Declaration number that every query filters by; it is empty until set through
        /// CarinskaDeklarcaija.
        /// </summary>
        private string m_CarinskaDeklarcaija;

        protected override void Dispose(bool disposing)
        {
            //Clean up any resources being used.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Makes the grid read-only with single full-row selection and no row headers, so a row can
        /// only be picked, never edited.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            //
            // dataGridView1

            AllowUserToAddRows = false; ;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.CausesValidation = false;
            ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            MultiSelect = false;
            ReadOnly = true;
            RowHeadersVisible = false;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ShowCellErrors = false;
            ShowCellToolTips = false;
            ShowEditingIcon = false;
            ShowRowErrors = false;
            StandardTab = true;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        //====================
        // CONSTRUCTOR

        public ucModelList()
        {
            InitializeComponent();
            m_CarinskaDeklarcaija = string.Empty;
            InitializeDataGridView();
        }
        //====================


        // INITIALIZES DATAGRIDVIEW

        private void InitializeDataGridView()
        {
            // PROIZVOD
            DataGridViewTextBoxColumn ProizvodSifra = new DataGridViewTextBoxColumn();
            // DataPropertyName must match the view's column name exactly: binding to dt fills the
            // column by this name, and GetSeletedItem reads rows by the same names.
            ProizvodSifra.DataPropertyName = "ProizvodSifra";
            ProizvodSifra.Name = "ProizvodSifra";
            ProizvodSifra.ReadOnly = true;
            ProizvodSifra.HeaderText = "Производ";
            this.Columns.Add(ProizvodSifra);

            // PROIZVOD IME
            DataGridViewTextBoxColumn ProizvodIme = new DataGridViewTextBoxColumn();
            ProizvodIme.DataPropertyName = "ProizvodIme";
            ProizvodIme.Name = "ProizvodIme";
            ProizvodIme.ReadOnly = true;
            ProizvodIme.HeaderText = "Производ Опис";
            this.Columns.Add(ProizvodIme);
 
            DataGridViewTextBoxColumn Edmerka = new DataGridViewTextBoxColumn();
            Edmerka.DataPropertyName = "Edmerka";
            Edmerka.Name = "Edmerka";
            Edmerka.ReadOnly = true;
            Edmerka.HeaderText = "Ед. Мерка";
            // The unit column is kept narrow at 55; FillWeight only takes effect if
            // AutoSizeColumnsMode is switched to Fill.
            Edmerka.Width = 55;
            Edmerka.FillWeight = 55;
            this.Columns.Add(Edmerka);

            DataGridViewTextBoxColumn CarinskaTarifa = new DataGridViewTextBoxColumn();
            CarinskaTarifa.DataPropertyName = "CarinskaTarifa";
            CarinskaTarifa.Name = "CarinskaTarifa";
            CarinskaTarifa.ReadOnly = true;
            CarinskaTarifa.HeaderText = "Царинска Тарифа";
            this.Columns.Add(CarinskaTarifa);

            DataGridViewTextBoxColumn CarinskaTarifaIme = new DataGridViewTextBoxColumn();
            CarinskaTarifaIme.DataPropertyName = "CarinskaTarifaIme";
            CarinskaTarifaIme.Name = "CarinskaTarifaIme";
            CarinskaTarifaIme.ReadOnly = true;
            CarinskaTarifaIme.HeaderText = "Царинска Тарифа Опис";
            this.Columns.Add(CarinskaTarifaIme);
        }
        //===========================

        /// <summary>
        /// Filter GridView
        /// </summary>
        /// <param name="strFilter"></param>
        public void Filter(string strFilter)
        {
            //Ako vrskata e null togas
            if (CSQLConnection.m_conn == null)
                return;

            // CONNECTION
            SqlCommand cmd =
           new SqlCommand("SELECT * FROM ViewProizvodNormativ WHERE ProizvodIme LIKE @filter + '%' AND CarinskaDeklaracijaBroj=@deklaracija  ORDER BY ProizvodIme ", CSQLConnection.m_conn);
            // This is a prefix match: a filter of AB becomes LIKE 'AB%' and matches names starting
            // with AB. A null filter is sent as empty, which matches every row of the declaration
            // that has a non-null name.
            cmd.Parameters.AddWithValue("@filter", strFilter ?? string.Empty);
            cmd.Parameters.AddWithValue("@deklaracija", this.m_CarinskaDeklarcaija ?? string.Empty);
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            dt = new DataTable();
            // Fill opens the shared connection if it is closed and returns it to its earlier state
            // afterwards.
            da.Fill(dt);
            this.DataSource = dt;
            this.Refresh();
            // Focus moves to the grid so a row can be picked with the keyboard right after
            // filtering.
            this.Focus();
        }

        /// <summary>
        /// Works like Filter but matches on the product code prefix and sorts by code. It returns
        /// false when no connection exists, and also after any query, whether or not rows were
        /// found.
        /// </summary>
        public bool FilterSifra(string strFilter)
        {
            //Ako vrskata e null togas
            if (CSQLConnection.m_conn == null)
                return false;

            // CONNECTION
            String command = "SELECT * FROM ViewProizvodNormativ WHERE ProizvodSifra LIKE @filter + '%' AND CarinskaDeklaracijaBroj=@deklaracija  ORDER BY ProizvodSifra ";
            SqlCommand cmd = new SqlCommand(command, CSQLConnection.m_conn);
            cmd.Parameters.AddWithValue("@filter", strFilter ?? string.Empty);
            cmd.Parameters.AddWithValue("@deklaracija", this.m_CarinskaDeklarcaija ?? string.Empty);
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            dt = new DataTable();
            da.Fill(dt);
            this.DataSource = dt;
            this.Refresh();
            this.Focus();


            return false;
        }

        /// <summary>
        /// Ovaa funkcija go vraka selektiraniot tekovniot objekt
        /// </summary>
        /// <returns></returns>
        public object GetSeletedItem()
        {
            //Ako vrskata e null togas
            if (CSQLConnection.m_conn == null)
                return null;

            // With no connection the result is null. With a connection but no selected row, the
            // result is this empty CProizvod, so callers must handle both cases.
            CProizvod _proizvod = new CProizvod();

            // Null check za seldektiran row
            if (SelectedRows != null && SelectedRows.Count > 0)
            {
                int iIndex = SelectedRows[0].Index;
                if (iIndex != this.RowCount)
                {
                    iIndex = Math.Max(0, iIndex - 1);
                }

                // Basic Row Information
                DataGridViewRow SelectedRow = SelectedRows[0];
                // The bound item is a DataRowView because DataSource is a DataTable. Each string
                // cast below throws if its column holds DBNull.
                DataRowView dataRowView = SelectedRow.DataBoundItem as DataRowView;
                DataRow row = dataRowView.Row;


                _proizvod.ProizvodSifra = (string)row["ProizvodSifra"];
                _proizvod.ProizvodIme = (string)row["ProizvodIme"];

                // EDMERKA
                _proizvod.Edmerka = new CEdmerka();
                // Only the unit text is set on the new CEdmerka.
                _proizvod.Edmerka.Edmerka = (string)row["Edmerka"];

                // CARINSKA TARIFA
                _proizvod.CarinskaTarifa = (string)row["CarinskaTarifa"];
                _proizvod.CarinskaTarifaIme = (string)row["CarinskaTarifaIme"];

            }
            return _proizvod;
        }


        /// <summary>
        /// Inicializacija na GridView
        /// </summary>
        public void Initialize()
        {
            
            //Ako vrskata e null togas
            if (CSQLConnection.m_conn == null)
                return;

            // CONNECTION
            String command = "SELECT ProizvodSifra,ProizvodIme,Edmerka,CarinskaTarifa,CarinskaTarifaIme FROM ViewProizvodNormativ WHERE CarinskaDeklaracijaBroj=@deklaracija ";
            // Loads the whole declaration unfiltered and unsorted, selecting just the five columns
            // the grid binds.
            SqlCommand cmd = new SqlCommand(command, CSQLConnection.m_conn);
            cmd.Parameters.AddWithValue("@deklaracija", this.m_CarinskaDeklarcaija ?? string.Empty);
            SqlDataAdapter da = new SqlDataAdapter(cmd);
            dt = new DataTable();
            da.Fill(dt);
            this.DataSource = dt;
            this.Refresh();
            this.Focus();
        }


        // Function need to return state if we can close the current form

        public bool AllowClose()
        {
            // return true if we can close the form
            // return false if we cannot close the form

            if (SelectedRows != null
                    && SelectedRows.Count > 0)
                return true;

            // An empty result or a cleared selection ends up here.
            return false;
        }




        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter is marked handled before the base call, so the base grid treats the key as
                // already dealt with.
                e.Handled = true;
            }

            base.OnKeyDown(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // The double-click is replayed as an Enter keystroke to the active window, so it
            // follows the same path as pressing Enter.
            SendKeys.Send("\r");
        }

        #region properties
        /// <summary>
        /// Set this before Initialize, Filter or FilterSifra; changing it does not reload rows that
        /// are already shown.
        /// </summary>
        public string CarinskaDeklarcaija
        {
            get { return m_CarinskaDeklarcaija; }
            set { m_CarinskaDeklarcaija = value; }
        }
        #endregion
    }
}
