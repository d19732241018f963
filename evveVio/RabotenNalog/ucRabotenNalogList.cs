/*
 * Lists saved work orders in a read-only, single-row grid and hands the picked one to a popup
 * host. Initialize binds the grid to a freshly filled table, and GetSeletedItem returns the
 * selected row's DataRow. AllowClose lets the popup close only while a row is selected. Filtering
 * is a no-op, and a double-click is turned into the same Return keystroke as the keyboard.
 */
using System;
using System.Data;
using System.Windows.Forms;

using evveVio.Controls.Popup;
using evveVio.SQLConnection;

namespace evveVio.RabotenNalog
{
    /// <summary>
    /// The list of the work-order picker: every saved work order; the picked one is handed back
    /// as its DSRabotenNalog.tblRabotenNalogRow.
    /// </summary>
    public class ucRabotenNalogList : DataGridView, IPopupList
    {
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            EditMode = DataGridViewEditMode.EditProgrammatically;
            MultiSelect = false;
            ReadOnly = true;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ShowCellErrors = false;
            ShowCellToolTips = false;
            ShowEditingIcon = false;
            ShowRowErrors = false;
            StandardTab = true;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        public ucRabotenNalogList()
        {
            InitializeComponent();
            // Each name is also the DataPropertyName, so it must match a tblRabotenNalog column.
            // AutoGenerateColumns is off, so only these seven columns show.
            AddColumn("Broj", "Број");
            AddColumn("Datum", "Датум");
            AddColumn("ModelSifra", "Модел");
            AddColumn("ModelOpis", "Модел Опис");
            AddColumn("Kolicina", "Количина");
            AddColumn("CarinskaDeklaracija", "Царинска Декларација");
            AddColumn("Zatvoren", "Затворен");
        }

        private void AddColumn(string name, string header)
        {
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = name;
            column.Name = name;
            column.HeaderText = header;
            column.ReadOnly = true;
            this.Columns.Add(column);
        }

        #region IPopupList Members

        // The picker is shown without its search box, so there is nothing to filter.
        public void Filter(string strFilter)
        {
        }

        public bool FilterSifra(string strFilter)
        {
            return false;
        }

        public object GetSeletedItem()
        {
            // With a DataTable as DataSource, each row's DataBoundItem is a DataRowView. Its Row
            // is the typed work-order row.
            if (SelectedRows != null && SelectedRows.Count > 0)
                return ((DataRowView)SelectedRows[0].DataBoundItem).Row;
            return null;
        }

        public void Initialize()
        {
            // Without a connection, the grid keeps whatever it showed before.
            if (CSQLConnection.m_conn == null)
                return;
            // A new DataSet each time, so a row handed out earlier keeps its data.
            DSRabotenNalog dsRabotenNalog = new DSRabotenNalog();
            dsRabotenNalog.Fill();
            this.DataSource = dsRabotenNalog.tblRabotenNalog;
            this.Refresh();
            this.Focus();
        }

        public bool AllowClose()
        {
            // An empty table leaves nothing selected, so the popup cannot close with a choice.
            return SelectedRows != null && SelectedRows.Count > 0;
        }

        #endregion

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Return picks the row it was pressed on instead of moving to the next one.
            if (e.KeyCode == Keys.Return)
                e.Handled = true;
            base.OnKeyDown(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // Return is sent as if typed, so it follows the keyboard path through OnKeyDown.
            SendKeys.Send("\r");
        }
    }
}
