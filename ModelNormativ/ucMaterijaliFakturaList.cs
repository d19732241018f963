/*
 * A grid used as a popup list that shows the products on one customs declaration, read from
 * ViewMaterijaliFaktura. CarinskaDeklaracija should be set before Initialize, Filter or
 * FilterSifra, because each of these binds it as the declaration parameter. Each of those methods
 * replaces the bound DataTable with a fresh query result. GetSeletedItem then turns the selected
 * row into a CProizvod, and double-click is routed through the Enter key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using evveVio.Controls.Popup;
using evveVio.SQLConnection;
using Accounting;

namespace ModelNormativ
{
    public class ucMaterijaliFakturaList:DataGridView,IPopupList
    {
        /// <summary>
        /// Replaced on every query, and the grid's DataSource is pointed at the new table.
        /// </summary>
        private DataTable dt;
        private string m_Deklaracija=String.Empty;
        private string m_ModelId = String.Empty;

        public ucMaterijaliFakturaList()
        {
            InitializeComponent();
            InitializeDataGridView();
        }

        /// <summary>
        /// This base query is shared by all loaders. The filter methods append an AND condition and
        /// an ORDER BY to it, so it has to end in its WHERE clause.
        /// </summary>
        string sSelect = @"SELECT ProizvodSifra,ProizvodIme,Edmerka,CarinskaTarifa,CarinskaTarifaIme FROM ViewMaterijaliFaktura WHERE CarinskaDeklaracijaBroj=@Deklaracija";
        #region  Иницирање и дефинирање на  DataGridView

        /// <summary>
        /// Columns are bound through DataPropertyName to the query's column names, so renaming a
        /// column in the SELECT needs the same change here.
        /// </summary>
        private void InitializeDataGridView()
        {
            DataGridViewTextBoxColumn colProizvodSifra = new DataGridViewTextBoxColumn();
            colProizvodSifra.DataPropertyName = "ProizvodSifra";
            colProizvodSifra.Name = "ProizvodSifra";
            colProizvodSifra.ReadOnly=true;
            colProizvodSifra.HeaderText = "Производ";
            this.Columns.Add(colProizvodSifra);

            DataGridViewTextBoxColumn colProizvodIme = new DataGridViewTextBoxColumn();
            colProizvodIme.DataPropertyName = "ProizvodIme";
            colProizvodIme.Name = "ProizvodIme";
            colProizvodIme.ReadOnly=true;
            colProizvodIme.HeaderText = "Производ Опис";
            this.Columns.Add(colProizvodIme);

            DataGridViewTextBoxColumn colEdMerka = new DataGridViewTextBoxColumn();
            colEdMerka.DataPropertyName = "Edmerka";
            colEdMerka.Name = "Edmerka";
            colEdMerka.ReadOnly = true;
            colEdMerka.HeaderText = "Ед. Мерка";
            // The unit column gets a narrower width and a smaller fill weight than the other
            // columns.
            colEdMerka.Width = 55;
            colEdMerka.FillWeight = 55;
            this.Columns.Add(colEdMerka);

            DataGridViewTextBoxColumn colCarinskaTarifa = new DataGridViewTextBoxColumn();
            colCarinskaTarifa.DataPropertyName = "CarinskaTarifa";
            colCarinskaTarifa.Name = "CarinskaTarifa";
            colCarinskaTarifa.ReadOnly=true;
            colCarinskaTarifa.HeaderText = "Царинска Тарифа";
            this.Columns.Add(colCarinskaTarifa);

            DataGridViewTextBoxColumn colCarinskaTarifaIme = new DataGridViewTextBoxColumn();
            colCarinskaTarifaIme.DataPropertyName = "CarinskaTarifaIme";
            colCarinskaTarifaIme.Name = "CarinskaTarifaIme";
            colCarinskaTarifaIme.ReadOnly=true;
            colCarinskaTarifaIme.HeaderText = "Царинска Тарифа Опис";
            this.Columns.Add(colCarinskaTarifaIme);
        }
        #endregion

        /// <summary>
        /// Configures a read-only grid with single, full-row selection; users cannot add, delete or
        /// resize rows, so the grid serves only for picking.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            this.AllowUserToAddRows = false;
            this.AllowUserToDeleteRows = false;
            this.AllowUserToResizeRows = false;
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.CausesValidation = false;
            this.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            this.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.MultiSelect = false;
            this.ReadOnly = true;
            this.RowHeadersVisible = false;
            this.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.ShowCellErrors = false;
            this.ShowCellToolTips = false;
            this.ShowEditingIcon = false;
            this.ShowRowErrors = false;
            this.StandardTab = true;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #region Методи за  IPopupList

        public string CarinskaDeklaracija
        {
            get { return m_Deklaracija; }
            set { m_Deklaracija = value; }
        }

        public string ModelSifra
        {
            get { return m_ModelId; }
            set { m_ModelId = value; }
        }

        public void Filter(string strFilter)
        {
            // Without a connection object the method returns at once, and the grid keeps whatever
            // it showed before.
            if (CSQLConnection.m_conn == null)
            {
                return;
            }
            string sselect = sSelect;
            // A trailing % makes this a prefix match: the filter "Ко" finds "Конец" but not "Бела
            // конец". A null filter becomes an empty string, which matches every non-null name,
            // and a % or _ typed by the user acts as a wildcard.
            sselect +=" AND ProizvodIme LIKE @Filter + '%' ";
            sselect += " ORDER BY  ProizvodIme ";
            SqlCommand cmd = new SqlCommand(sselect, CSQLConnection.m_conn);
            cmd.Parameters.Add("@Deklaracija", SqlDbType.NChar).Value=m_Deklaracija;
            cmd.Parameters.Add("@Filter", SqlDbType.NVarChar).Value = strFilter ?? String.Empty;
            SqlDataAdapter a = new SqlDataAdapter(cmd);
            dt = new DataTable();
            a.Fill(dt);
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
            string sselect = sSelect;
            // Works the same as Filter, but matches and sorts by product code instead of name.
            sselect +=" AND ProizvodSifra LIKE @Filter + '%' ";
            sselect += " ORDER BY  ProizvodSifra ";
            SqlCommand cmd = new SqlCommand(sselect, CSQLConnection.m_conn);
            cmd.Parameters.Add("@Deklaracija", SqlDbType.NChar).Value=m_Deklaracija;
            cmd.Parameters.Add("@Filter", SqlDbType.NVarChar).Value = strFilter ?? String.Empty;
            SqlDataAdapter a = new SqlDataAdapter(cmd);
            dt = new DataTable();
            a.Fill(dt);
            this.DataSource = dt;
            this.Refresh();
            this.Focus();
            return false;
        }

        public object GetSeletedItem()
        {
            if (CSQLConnection.m_conn == null)
            {
                return null;
            }
            // Returns null without a connection, but returns an empty CProizvod rather than null
            // when no row is selected.
            CProizvod cProizvod = new CProizvod();
            if (this.SelectedRows != null && this.SelectedRows.Count > 0)
            {
                DataGridViewRow row = this.SelectedRows[0];
                DataRowView dataRowView = row.DataBoundItem as DataRowView;
                DataRow dataRow = dataRowView.Row;
                // Each column is cast straight to string, so a database NULL in any of them makes
                // the cast fail.
                cProizvod.ProizvodSifra = (string)dataRow["ProizvodSifra"];
                cProizvod.ProizvodIme = (string)dataRow["ProizvodIme"];
                cProizvod.Edmerka = new CEdmerka();
                cProizvod.Edmerka.Edmerka = (string)dataRow["Edmerka"];
                cProizvod.CarinskaTarifa = (string)dataRow["CarinskaTarifa"];
                cProizvod.CarinskaTarifaIme = (string)dataRow["CarinskaTarifaIme"];
            }

            return cProizvod;
        }

        public void Initialize()
        {
            if (CSQLConnection.m_conn == null)
            {
                return;
            }

            // Loads every row for the declaration, with no extra condition or ordering.
            SqlCommand cmd = new SqlCommand(sSelect, CSQLConnection.m_conn);
            cmd.Parameters.Add("@Deklaracija", SqlDbType.NChar).Value=m_Deklaracija;
            SqlDataAdapter a = new SqlDataAdapter(cmd);
            dt = new DataTable();
            a.Fill(dt);
            this.DataSource = dt;
            this.Refresh();
            this.Focus();
        }
        #endregion

        /// <summary>
        /// Closing is allowed only while a row is selected.
        /// </summary>
        public bool AllowClose()
        {
            if (this.SelectedRows != null && this.SelectedRows.Count > 0)
            {
                return true;
            }
            return false;
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter is marked handled before the base handler runs, so code that checks
                // Handled leaves the key alone.
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // SendKeys sends an Enter keystroke to the active window, so a double-click takes the
            // same path as pressing Enter.
            SendKeys.Send("\r");
        }

    }
}
