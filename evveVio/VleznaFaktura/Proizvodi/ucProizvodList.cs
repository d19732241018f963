/*
 * Shows products from ViewProizvodTarifa in a read-only grid that serves as a popup list through
 * IPopupList. Initialize loads all products ordered by code, Filter narrows them by name prefix
 * and FilterSifra by code prefix; each query replaces the grid's DataTable and rebinds it.
 * GetSeletedItem turns the selected row into an Accounting.CProizvod. Every query uses the static
 * CSQLConnection.m_conn and returns early when it is null.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using evveVio.Controls.Popup;
using evveVio.Base;
using evveVio.SQLConnection;

namespace evveVio.VleznaFaktura.Proizvodi
{
    /// <summary>
    /// AllowClose returns true unconditionally. The grid's contents come only from the queries
    /// below.
    /// </summary>
    public class ucProizvodList : DataGridView, IPopupList
    {
        private System.ComponentModel.IContainer components;

        private CSQLConnection m_SqlConnection;
        DataTable dt;



        public ucProizvodList()
        {
            InitializeComponent();
            InitializeDataGridView();
            
            this.Disposed += new EventHandler(ucProizvodList_Disposed);
        }

        void ucProizvodList_Disposed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Columns bind to the view's columns through DataPropertyName. Tarifa and Procent are
        /// hidden, yet GetSeletedItem still reads them because it works on the bound DataRow rather
        /// than on grid cells.
        /// </summary>
        private void InitializeDataGridView()
        {

           
            this.Columns.Clear();

            DataGridViewTextBoxColumn colSifra = new DataGridViewTextBoxColumn();
            colSifra.DataPropertyName = "ProizvodSifra";
            colSifra.Name="ProizvodSifra";
            colSifra.ReadOnly = true;
            colSifra.HeaderText = "Производ";
            this.Columns.Add(colSifra);

            DataGridViewTextBoxColumn colOpis = new DataGridViewTextBoxColumn();
            colOpis.DataPropertyName = "ProizvodIme";
            colOpis.Name="ProizvodIme";
            colOpis.ReadOnly = true;
            colOpis.HeaderText = "Производ Опис";
            this.Columns.Add(colOpis);

            DataGridViewTextBoxColumn colEdMerka = new DataGridViewTextBoxColumn();
            colEdMerka.DataPropertyName = "Edmerka";
            colEdMerka.Name="Edmerka";
            colEdMerka.ReadOnly = true;
            colEdMerka.HeaderText = "Ед. Мерка";
            colEdMerka.Width = 75;
            colEdMerka.FillWeight = 75;
            this.Columns.Add(colEdMerka);

            DataGridViewTextBoxColumn colTarifa = new DataGridViewTextBoxColumn();
            colTarifa.DataPropertyName = "Tarifa";
            colTarifa.Name = "txtTarifa";
            colTarifa.ReadOnly = true;
            colTarifa.HeaderText = "Тарифа";
            colTarifa.Width = 75;
            colTarifa.FillWeight = 75;
            this.Columns.Add(colTarifa);
            colTarifa.Visible = false;

            DataGridViewTextBoxColumn colProcent = new DataGridViewTextBoxColumn();
            colProcent.DataPropertyName = "Procent";
            colProcent.Name = "txtProcent";
            colProcent.ReadOnly = true;
            colProcent.HeaderText = "Процент";
            colProcent.Width = 55;
            colProcent.FillWeight = 55;
            this.Columns.Add(colProcent);
            colProcent.Visible = false;


        }

        public void Filter(string strFilter)
        {
            if (CSQLConnection.m_conn == null)
                return;

            string SQLProizvod = "SELECT * FROM ViewProizvodTarifa WHERE ProizvodIme LIKE @Filter + '%' " +
                " ORDER BY ProizvodIme ";
            SqlCommand comm = new SqlCommand(SQLProizvod, CSQLConnection.m_conn);
            comm.Parameters.Add("@Filter", SqlDbType.NVarChar).Value = strFilter ?? string.Empty;
            SqlDataAdapter da = new SqlDataAdapter(comm);
            dt = new DataTable();

            da.Fill(dt);
            this.DataSource = dt;
            this.Refresh();
            this.Focus();
        }

        /// <summary>
        /// Returns true only when the code prefix matches exactly one row whose first column,
        /// trimmed, equals the trimmed filter; that row is then selected. Example: filter "A1"
        /// against codes "A1" and "A10" yields two rows and returns false. With a single row whose
        /// first column is "A1 ", it returns true.
        /// </summary>
        public bool FilterSifra(string strFilter)
        {
            if (CSQLConnection.m_conn == null)
                return false;

            string SQLProizvod = "SELECT * FROM ViewProizvodTarifa WHERE ProizvodSifra LIKE @Filter + '%' " +
                " ORDER BY ProizvodSifra ";
            SqlCommand comm = new SqlCommand(SQLProizvod, CSQLConnection.m_conn);
            comm.Parameters.Add("@Filter", SqlDbType.NVarChar).Value = strFilter ?? string.Empty;
            SqlDataAdapter da = new SqlDataAdapter(comm);
            dt = new DataTable();

            da.Fill(dt);
            this.DataSource = dt;
            this.Refresh();
            this.Focus();

            if (dt.Rows.Count == 1 && dt.Rows[0][0].ToString().Trim() == strFilter.Trim())
            {
                Rows[0].Selected = true;
                return true;

            }
            return false;
        }

        /// <summary>
        /// Returns null when there is no connection, and an empty CProizvod when nothing is
        /// selected. Fields come from the selected row's DataRow by column name, and Procent is
        /// converted to float.
        /// </summary>
        public object GetSeletedItem()
        {
            if (CSQLConnection.m_conn == null)
                return null;

            Accounting.CProizvod proizvod = new Accounting.CProizvod();
            if (SelectedRows != null && SelectedRows.Count > 0)
            {
                int index = SelectedRows[0].Index;
                if (index != RowCount)
                    index = Math.Max(0, index - 1);

                DataGridViewRow selectedRow = SelectedRows[0];
                DataRowView dr = (DataRowView)selectedRow.DataBoundItem;
                DataRow drSelected = dr.Row;

                proizvod.ProizvodSifra = (string)drSelected["ProizvodSifra"];
                proizvod.ProizvodIme = (string)drSelected["ProizvodIme"];
                proizvod.Edmerka = new Accounting.CEdmerka();
                proizvod.Edmerka.Edmerka = (string)drSelected["Edmerka"];
                proizvod.Tarifa = new Accounting.CTarifa();
                proizvod.Tarifa.Tarifa = (string)drSelected["Tarifa"];
                proizvod.Tarifa.Procent = Convert.ToSingle(drSelected["Procent"]);
            }
            return proizvod;
        }

        /// <summary>
        /// Skipped in the designer so that no query runs at design time. Otherwise it loads every
        /// product ordered by code.
        /// </summary>
        public void Initialize()
        {
            if (this.DesignMode)
                return;


            if (CSQLConnection.m_conn == null)
                return;

            string SQLProizvod = "SELECT * FROM ViewProizvodTarifa  ORDER BY ProizvodSifra ";
            SqlCommand comm = new SqlCommand(SQLProizvod, CSQLConnection.m_conn);
            SqlDataAdapter da = new SqlDataAdapter(comm);
            dt = new DataTable();

            da.Fill(dt);
            this.DataSource = dt;
            this.Refresh();
            this.Focus();
        }

        public bool AllowClose()
        {
            return true;
        }

        /// <summary>
        /// Enter is marked handled before the base handler and the KeyDown subscribers run.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                e.Handled = true;
            base.OnKeyDown(e);
        }

        /// <summary>
        /// A double-click sends an Enter keystroke to the focused control, so picking a row with
        /// the mouse produces the same key as picking it with the keyboard.
        /// </summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            SendKeys.Send("\r");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up read-only, full-row selection of a single row, with no rows added or deleted by
        /// the user, so SelectedRows holds at most one row for GetSeletedItem.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ucProizvodList
            // 
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeRows = false;
            this.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.CausesValidation = false;
            this.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.MultiSelect = false;
            this.ReadOnly = true;
            this.RowHeadersVisible = false;
            this.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ShowCellErrors = false;
            this.ShowCellToolTips = false;
            this.ShowEditingIcon = false;
            this.ShowRowErrors = false;
            this.StandardTab = true;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
