/*
 * Shows every row of ViewConfiguracija in a four-column list and lets the user open one value at a
 * time in ChangeConfig. LoadConfig builds the list: it reads the view afresh through the
 * connection taken from the services registry and keeps each row in its item's Tag. Editing takes
 * that row from the selected item and hands it to the dialog. When the dialog reports its end, the
 * list is reloaded and the edited value stays selected. Escape is passed on to the host through
 * EscapeFromReLoad.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ZalmeDor.IServices;
using ZalmeDor.Services;

namespace evveVio.UIL
{
    /// <summary>
    /// The configuration list that frmConfig hosts. Enter or a double click opens ChangeConfig
    /// for the selected value; Escape raises EscapeFromReLoad.
    /// </summary>
    public class ReLoadConfig : UserControl
    {
        private ListView lvConfig;
        private ColumnHeader colImeID;
        private ColumnHeader colOpis;
        private ColumnHeader colVrednost;
        private ColumnHeader colDefaultVrednost;
        private Label lblUpatstvo;

        public event EscapeFromReLoadEventHandler EscapeFromReLoad;

        private void InitializeComponent()
        {
            this.lvConfig = new ListView();
            this.colImeID = new ColumnHeader();
            this.colOpis = new ColumnHeader();
            this.colVrednost = new ColumnHeader();
            this.colDefaultVrednost = new ColumnHeader();
            this.lblUpatstvo = new Label();
            this.SuspendLayout();
            this.lvConfig.Columns.AddRange(new ColumnHeader[] { this.colImeID, this.colOpis, this.colVrednost, this.colDefaultVrednost });
            this.lvConfig.FullRowSelect = true;
            this.lvConfig.GridLines = true;
            this.lvConfig.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.lvConfig.HideSelection = false;
            this.lvConfig.Location = new Point(3, 3);
            this.lvConfig.MultiSelect = false;
            this.lvConfig.Name = "lvConfig";
            this.lvConfig.Size = new Size(729, 350);
            this.lvConfig.TabIndex = 0;
            this.lvConfig.UseCompatibleStateImageBehavior = false;
            this.lvConfig.View = View.Details;
            this.lvConfig.DoubleClick += new EventHandler(this.lvConfig_DoubleClick);
            this.lvConfig.KeyDown += new KeyEventHandler(this.lvConfig_KeyDown);
            this.colImeID.Text = "Шифра";
            this.colImeID.Width = 160;
            this.colOpis.Text = "Опис";
            this.colOpis.Width = 300;
            this.colVrednost.Text = "Вредност";
            this.colVrednost.Width = 125;
            this.colDefaultVrednost.Text = "Подразбирлива";
            this.colDefaultVrednost.Width = 125;
            this.lblUpatstvo.Location = new Point(3, 356);
            this.lblUpatstvo.Name = "lblUpatstvo";
            this.lblUpatstvo.Size = new Size(729, 20);
            this.lblUpatstvo.TabIndex = 1;
            this.lblUpatstvo.Text = "Enter или двоен клик - промена на вредноста;  Esc - излез.";
            this.lblUpatstvo.TextAlign = ContentAlignment.MiddleLeft;
            this.Controls.Add(this.lvConfig);
            this.Controls.Add(this.lblUpatstvo);
            this.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
            this.Name = "ReLoadConfig";
            this.Size = new Size(735, 378);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Loads the list at once, so a missing connection throws here.
        /// </summary>
        public ReLoadConfig()
        {
            this.InitializeComponent();
            this.LoadConfig(null);
        }

        /// <summary>
        /// Fills DSConfig from ViewConfiguracija through the shared connection and shows it;
        /// the item of selectImeID (or else the first) is selected.
        /// </summary>
        private void LoadConfig(string selectImeID)
        {
            // A new DSConfig on every call means the rows held in item Tags are replaced at each
            // reload.
            ISqlConnectionService service = (ISqlConnectionService)oXServices.Services.GetService(typeof(ISqlConnectionService));
            DSConfig ds = new DSConfig();
            using (SqlDataAdapter adapter = new SqlDataAdapter("SELECT * FROM ViewConfiguracija ORDER BY ImeID", service.SQLConnection))
                adapter.Fill(ds.ViewConfiguracija);
            this.lvConfig.BeginUpdate();
            this.lvConfig.Items.Clear();
            foreach (DSConfig.ViewConfiguracijaRow row in ds.ViewConfiguracija.Rows)
            {
                // Every text is trimmed for display, which the row's null-to-empty getters make
                // possible on null columns.
                ListViewItem item = new ListViewItem(new string[] { row.ImeID.Trim(), row.Opis.Trim(), row.Vrednost.Trim(), row.DefaultVrednost.Trim() });
                item.Tag = row;
                this.lvConfig.Items.Add(item);
                // A null selectImeID, as the constructor passes, matches no item, so the fallback
                // below selects the first.
                if (row.ImeID.Trim() == selectImeID)
                    item.Selected = true;
            }
            if (this.lvConfig.SelectedItems.Count == 0 && this.lvConfig.Items.Count > 0)
                this.lvConfig.Items[0].Selected = true;
            if (this.lvConfig.SelectedItems.Count > 0)
            {
                // Focusing and scrolling to the selected item lets the arrow keys and Enter start
                // from it after a reload.
                this.lvConfig.SelectedItems[0].Focused = true;
                this.lvConfig.SelectedItems[0].EnsureVisible();
            }
            this.lvConfig.EndUpdate();
        }

        private void IzmeniKonfiguracija()
        {
            // With nothing selected, as in an empty list, there is nothing to edit.
            if (this.lvConfig.SelectedItems.Count == 0)
                return;
            DSConfig.ViewConfiguracijaRow row = (DSConfig.ViewConfiguracijaRow)this.lvConfig.SelectedItems[0].Tag;
            using (ChangeConfig frm = new ChangeConfig())
            {
                // Subscribing before the dialog is shown lets its end trigger a reload of the
                // list.
                frm.EscapeFromChangeConfig += new EscapeFromChangeConfigEventHandler(this.changeConfig_EscapeFromChangeConfig);
                frm.LoadConfigPoConfigRow(row);
                frm.frmChangeConfigShow();
            }
            // Focus returns to the list so that Enter and Escape reach lvConfig_KeyDown again.
            this.lvConfig.Focus();
        }

        /// <summary>
        /// Cancel, Escape and a save end the dialog; the list is read again with the value
        /// still selected.
        /// </summary>
        private void changeConfig_EscapeFromChangeConfig(object source, EventArgs arg)
        {
            // The selected item's ImeID is read before LoadConfig clears the items, and it is
            // passed on so the same value is selected after the rebuild.
            this.LoadConfig(((DSConfig.ViewConfiguracijaRow)this.lvConfig.SelectedItems[0].Tag).ImeID.Trim());
        }

        private void lvConfig_DoubleClick(object sender, EventArgs e)
        {
            this.IzmeniKonfiguracija();
        }

        private void lvConfig_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                    this.IzmeniKonfiguracija();
                    break;
                case Keys.Escape:
                    if (this.EscapeFromReLoad != null)
                        this.EscapeFromReLoad(this, new EscapeFromReLoadEventArgs());
                    break;
            }
        }
    }
}
