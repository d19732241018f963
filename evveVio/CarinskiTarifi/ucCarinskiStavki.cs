/*
 * Lets a user browse, add, edit and delete customs tariff records, each shown as a code, a
 * description and a percentage. The control moves between three states, Ready, New and Edit,
 * through ChangeStatus. Only New and Edit enable the input fields and the Record and Cancel
 * buttons, and a finished save, a cancel or a confirmed delete returns to Ready. Key presses from
 * the text boxes, the list and the control itself all end in OnUserKeyPress; KeyDown handlers
 * first turn list and control key codes into characters. Selecting a list row loads a copy of its
 * record into the fields, and saving writes through the database object, then extends or reloads
 * the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Accounting;
namespace evveVio.CarinskiTarifi
{
    /// <summary>
    /// Hosts the tariff editor. Its state is the current record, the pre-edit snapshot and the
    /// status, all declared further down.
    /// </summary>
    public class ucCarinskiStavki : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.gBoxTarifaProperties = new System.Windows.Forms.GroupBox();
            this.txtTarifaIme = new Accounting.txtControl();
            this.txtTarifa = new Accounting.txtControl();
            this.lblProc = new System.Windows.Forms.Label();
            this.txtProcent = new Accounting.txtControl();
            this.lblProcent = new System.Windows.Forms.Label();
            this.lblTarifaIme = new System.Windows.Forms.Label();
            this.lblTarifa = new System.Windows.Forms.Label();
            this.gBoxAllTarifi = new System.Windows.Forms.GroupBox();
            this.listTarifi = new System.Windows.Forms.ListView();
            this.colTarifa = new System.Windows.Forms.ColumnHeader();
            this.colOpis = new System.Windows.Forms.ColumnHeader();
            this.colProcent = new System.Windows.Forms.ColumnHeader();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlButtons.SuspendLayout();
            this.gBoxTarifaProperties.SuspendLayout();
            this.gBoxAllTarifi.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnRecord);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.pnlButtons.Location = new System.Drawing.Point(355, 120);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(189, 28);
            this.pnlButtons.TabIndex = 9;
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new System.Drawing.Point(5, 3);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(87, 23);
            this.btnRecord.TabIndex = 3;
            this.btnRecord.Text = "Сними";
            this.btnRecord.UseVisualStyleBackColor = true;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(98, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(87, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Откажи";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // gBoxTarifaProperties
            // 
            this.gBoxTarifaProperties.Controls.Add(this.txtTarifaIme);
            this.gBoxTarifaProperties.Controls.Add(this.txtTarifa);
            this.gBoxTarifaProperties.Controls.Add(this.lblProc);
            this.gBoxTarifaProperties.Controls.Add(this.txtProcent);
            this.gBoxTarifaProperties.Controls.Add(this.lblProcent);
            this.gBoxTarifaProperties.Controls.Add(this.lblTarifaIme);
            this.gBoxTarifaProperties.Controls.Add(this.lblTarifa);
            this.gBoxTarifaProperties.Dock = System.Windows.Forms.DockStyle.Top;
            this.gBoxTarifaProperties.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gBoxTarifaProperties.Location = new System.Drawing.Point(0, 0);
            this.gBoxTarifaProperties.Name = "gBoxTarifaProperties";
            this.gBoxTarifaProperties.Size = new System.Drawing.Size(554, 111);
            this.gBoxTarifaProperties.TabIndex = 8;
            this.gBoxTarifaProperties.TabStop = false;
            // 
            // txtTarifaIme
            // 
            this.txtTarifaIme.BackColor = System.Drawing.Color.White;
            this.txtTarifaIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtTarifaIme.Location = new System.Drawing.Point(108, 48);
            this.txtTarifaIme.MaxLength = 50;
            this.txtTarifaIme.Name = "txtTarifaIme";
            this.txtTarifaIme.Size = new System.Drawing.Size(401, 23);
            this.txtTarifaIme.TabIndex = 1;
            this.txtTarifaIme.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTarifa_KeyPress);
            // 
            // txtTarifa
            // 
            this.txtTarifa.BackColor = System.Drawing.Color.White;
            this.txtTarifa.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTarifa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtTarifa.Location = new System.Drawing.Point(108, 16);
            this.txtTarifa.MaxLength = 10;
            this.txtTarifa.Name = "txtTarifa";
            this.txtTarifa.Size = new System.Drawing.Size(99, 23);
            this.txtTarifa.TabIndex = 0;
            this.txtTarifa.Leave += new System.EventHandler(this.txtTarifa_Leave);
            this.txtTarifa.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTarifa_KeyPress);
            this.txtTarifa.TextChanged += new System.EventHandler(this.txtTarifa_TextChanged);
            this.txtTarifa.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTarifa_KeyDown);
            // 
            // lblProc
            // 
            this.lblProc.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblProc.Location = new System.Drawing.Point(179, 80);
            this.lblProc.Name = "lblProc";
            this.lblProc.Size = new System.Drawing.Size(28, 23);
            this.lblProc.TabIndex = 47;
            this.lblProc.Text = "%";
            this.lblProc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtProcent
            // 
            this.txtProcent.BackColor = System.Drawing.Color.White;
            this.txtProcent.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.txtProcent.Location = new System.Drawing.Point(108, 77);
            this.txtProcent.MaxLength = 50;
            this.txtProcent.Name = "txtProcent";
            this.txtProcent.Size = new System.Drawing.Size(65, 23);
            this.txtProcent.TabIndex = 2;
            this.txtProcent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtProcent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTarifa_KeyPress);
            // 
            // lblProcent
            // 
            this.lblProcent.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblProcent.Location = new System.Drawing.Point(9, 80);
            this.lblProcent.Name = "lblProcent";
            this.lblProcent.Size = new System.Drawing.Size(93, 23);
            this.lblProcent.TabIndex = 33;
            this.lblProcent.Text = "Процент:";
            this.lblProcent.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTarifaIme
            // 
            this.lblTarifaIme.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTarifaIme.Location = new System.Drawing.Point(9, 48);
            this.lblTarifaIme.Name = "lblTarifaIme";
            this.lblTarifaIme.Size = new System.Drawing.Size(93, 23);
            this.lblTarifaIme.TabIndex = 12;
            this.lblTarifaIme.Text = "Опис:";
            this.lblTarifaIme.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTarifa
            // 
            this.lblTarifa.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTarifa.Location = new System.Drawing.Point(9, 16);
            this.lblTarifa.Name = "lblTarifa";
            this.lblTarifa.Size = new System.Drawing.Size(93, 23);
            this.lblTarifa.TabIndex = 0;
            this.lblTarifa.Text = "Тарифа:";
            this.lblTarifa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gBoxAllTarifi
            // 
            this.gBoxAllTarifi.Controls.Add(this.listTarifi);
            this.gBoxAllTarifi.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gBoxAllTarifi.Location = new System.Drawing.Point(0, 150);
            this.gBoxAllTarifi.Name = "gBoxAllTarifi";
            this.gBoxAllTarifi.Size = new System.Drawing.Size(554, 191);
            this.gBoxAllTarifi.TabIndex = 10;
            this.gBoxAllTarifi.TabStop = false;
            // 
            // listTarifi
            // 
            this.listTarifi.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colTarifa,
            this.colOpis,
            this.colProcent});
            this.listTarifi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listTarifi.FullRowSelect = true;
            this.listTarifi.GridLines = true;
            this.listTarifi.HideSelection = false;
            this.listTarifi.Location = new System.Drawing.Point(3, 17);
            this.listTarifi.MultiSelect = false;
            this.listTarifi.Name = "listTarifi";
            this.listTarifi.Size = new System.Drawing.Size(548, 171);
            this.listTarifi.TabIndex = 0;
            this.listTarifi.UseCompatibleStateImageBehavior = false;
            this.listTarifi.View = System.Windows.Forms.View.Details;
            this.listTarifi.SelectedIndexChanged += new System.EventHandler(this.listTarifi_SelectedIndexChanged);
            this.listTarifi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTarifa_KeyDown);
            // 
            // colTarifa
            // 
            this.colTarifa.Text = "Тарифа";
            this.colTarifa.Width = 130;
            // 
            // colOpis
            // 
            this.colOpis.Text = "Опис";
            this.colOpis.Width = 243;
            // 
            // colProcent
            // 
            this.colProcent.Text = "Процент";
            this.colProcent.Width = 98;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblStatus});
            this.statusStrip1.Location = new System.Drawing.Point(0, 341);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(554, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblStatus
            // 
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(109, 17);
            this.lblStatus.Text = "toolStripStatusLabel1";
            // 
            // ucCarinskiStavki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gBoxAllTarifi);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.gBoxTarifaProperties);
            this.Controls.Add(this.statusStrip1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ucCarinskiStavki";
            this.Size = new System.Drawing.Size(554, 363);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTarifa_KeyPress);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTarifa_KeyDown);
            this.pnlButtons.ResumeLayout(false);
            this.gBoxTarifaProperties.ResumeLayout(false);
            this.gBoxTarifaProperties.PerformLayout();
            this.gBoxAllTarifi.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Private Members

        #region Coded UserControl


        /// <summary>
        /// Gates the automatic Tab that the code box sends when it reaches 10 characters. Code that
        /// fills the box itself clears this flag first, so that setting the text does not move
        /// focus.
        /// </summary>
        private bool m_SendTab = true;
        
        /// <summary>
        /// The database object must exist before the collection built on it. ChangeStatus(Ready)
        /// must run before RefreshTarifi, because it creates the empty current record whose Tarifa
        /// RefreshTarifi compares against; without it that comparison would read a null field.
        /// </summary>
        public ucCarinskiStavki()
        {
            InitializeComponent();
                        
            m_DBCarinskaTarifa = new CDBCarinskaTarifa();
            m_CarinskiTarifi = new CColCarinskiTarifi(m_DBCarinskaTarifa);
            ChangeStatus(DocumentStatus.Ready);
            RefreshTarifi();
            listTarifi.Focus();
        }
        /// <summary>
        /// Copies the current record into the three boxes. m_SendTab is off meanwhile, so a
        /// 10-character code written here does not trigger the auto-Tab in txtTarifa_TextChanged.
        /// </summary>
        private void UpdateControl()
        {
            m_SendTab = false;
            txtTarifa.Text = m_CarinskaTaifa.Tarifa;
            txtTarifaIme.Text = m_CarinskaTaifa.Ime;
            txtProcent.Text = m_CarinskaTaifa.Procent.ToString();
            m_SendTab = true;
        }
        /// <summary>
        /// Any status other than Edit, Ready or New falls to default and changes nothing, not even
        /// m_Status.
        /// </summary>
        private void ChangeStatus(DocumentStatus status)
        {
            switch (status)
            {
                default: break;
                case DocumentStatus.Edit:
                    m_Status = status;
                    gBoxTarifaProperties.Enabled = true;
                    txtTarifa.Focus();
                    lblStatus.Text = "Status: Edit";
                    pnlButtons.Enabled = true;
                    // Snapshot of the record as it was before editing; btnRecord_Click hands it to
                    // Update as the old value next to the edited one.
                    m_CarinskaTaifaOld = (CCarinskaTarifa)m_CarinskaTaifa.Clone();
                    break;
                case DocumentStatus.Ready:
                    m_Status = status;
                    // Ready swaps the current record for a fresh empty one and writes it to the
                    // boxes, so any unsaved typing is lost.
                    m_CarinskaTaifa = new CCarinskaTarifa();
                    UpdateControl();
                    gBoxTarifaProperties.Enabled = false;
                    lblStatus.Text = "Status: Ready";
                    pnlButtons.Enabled = false;
                    break;
                case DocumentStatus.New:
                    m_Status = status;
                    gBoxTarifaProperties.Enabled = true;
                    // New clears the boxes but keeps m_CarinskaTaifa, which is the empty record
                    // from Ready; btnRecord_Click overwrites its fields from the boxes before
                    // saving.
                    txtProcent.Text = "0";
                    txtTarifa.Text = string.Empty;
                    txtTarifaIme.Text = string.Empty;
                    txtTarifa.Focus();
                    
                    lblStatus.Text = "Status: New";
                    pnlButtons.Enabled = true;
                    break;
            }
        }
        private void OnUserKeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                // Escape cancels any edit, and when nothing is being edited it closes the host
                // form.
                case (char)Keys.Escape:
                    if (m_Status != DocumentStatus.Ready)
                    {
                        ChangeStatus(DocumentStatus.Ready);
                    }
                    else
                    {
                        Form frm = this.FindForm();
                        if (frm != null)
                            frm.Close();
                    }
                    break;
                // Enter on the list, when not editing, loads the selected row and starts editing
                // it. Anywhere else Enter acts like Tab and moves to the next field.
                case (char)Keys.Return:
                    if (sender == listTarifi && m_Status != DocumentStatus.Edit)
                    {
                        listTarifi_SelectedIndexChanged(listTarifi, EventArgs.Empty);
                        ChangeStatus(DocumentStatus.Edit);
                    }
                    else
                        System.Windows.Forms.SendKeys.Send("\t");
                    break;
                // Insert and Delete come as their key codes, cast to char in the KeyDown
                // handlers.
                case (char)Keys.Insert:
                    if (m_Status == DocumentStatus.Ready)
                        ChangeStatus(DocumentStatus.New);
                    break;
                case (char)Keys.Delete:
                    if (sender == listTarifi && m_Status == DocumentStatus.Ready)
                        DeleteTarifa();
                    break;
                default: break;
            }
        }
        /// <summary>
        /// Appends one row holding the record's ToString, its description and its percent. The Tag
        /// holds the record object itself, which listTarifi_SelectedIndexChanged later clones.
        /// </summary>
        private ListViewItem AddCarinskaTarifa(CCarinskaTarifa  CarinskaTaifa)
        {   
            ListViewItem lvi = new ListViewItem(CarinskaTaifa.ToString());
            lvi.SubItems.Add(CarinskaTaifa.Ime);
            lvi.SubItems.Add(CarinskaTaifa.Procent.ToString());
            lvi.Tag = CarinskaTaifa;
            listTarifi.Items.Add(lvi);

            return lvi;
        }
        /// <summary>
        /// Calls Initialize on the collection, then rebuilds every row. The row whose Tarifa equals
        /// the current record's is selected, otherwise the first row. For example, after an edit
        /// that sets code 8471000000, that code's row is picked again. If several rows share the
        /// code the last one wins, and an empty collection leaves nothing selected.
        /// </summary>
        private void RefreshTarifi()
        {
            m_CarinskiTarifi.Initialize();
            listTarifi.Items.Clear();
            ListViewItem Find = null;
            foreach (CCarinskaTarifa  CarinskaTaifa in m_CarinskiTarifi)
            {

                ListViewItem lvi = new ListViewItem(CarinskaTaifa.ToString());
                lvi.SubItems.Add(CarinskaTaifa.Ime);
                lvi.SubItems.Add(CarinskaTaifa.Procent.ToString());
                lvi.Tag = CarinskaTaifa;
                listTarifi.Items.Add(lvi);
                if (m_CarinskaTaifa.Tarifa  == CarinskaTaifa.Tarifa)
                    Find = lvi;
            }
            if (Find != null)
                Find.Selected = true;
            else if (listTarifi.Items.Count > 0)
                listTarifi.Items[0].Selected = true;

        }
        /// <summary>
        /// In Ready the current record is the empty one, so the selected row is loaded first to
        /// name what gets deleted. The question defaults to No, and No leaves everything unchanged;
        /// only Yes deletes, resets and reloads.
        /// </summary>
        private void DeleteTarifa()
        {
            listTarifi_SelectedIndexChanged(listTarifi, EventArgs.Empty);
            string strPoraka = string.Format("Бриши:\n{0} {1}",
                    m_CarinskaTaifa.ToString(),
                    m_CarinskaTaifa.Ime);

            if (System.Windows.Forms.MessageBox.Show(this.FindForm(),
                strPoraka,
                "Царински тарифи",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;
        
            m_DBCarinskaTarifa.Delete(m_CarinskaTaifa);
            ChangeStatus(DocumentStatus.Ready);
            RefreshTarifi();
        }
        #endregion
        #endregion


        #region declaration

        private CCarinskaTarifa m_CarinskaTaifa;
        private CCarinskaTarifa m_CarinskaTaifaOld;
        private DocumentStatus m_Status;
        private CDBCarinskaTarifa m_DBCarinskaTarifa;
        private CColCarinskiTarifi m_CarinskiTarifi;
        
        #endregion

        #region Event Handlers

        /// <summary>
        /// Does nothing, and stays in the current state, while the code or the description is blank
        /// or only spaces.
        /// </summary>
        private void btnRecord_Click(object sender, System.EventArgs e)
        {
            if (txtTarifaIme.Text.Trim() == string.Empty || txtTarifa.Text.Trim() == string.Empty)
                return;
            try
            {
               
                if (!gBoxAllTarifi.Enabled)
                {
                    gBoxAllTarifi.Enabled = true;
                }
                m_CarinskaTaifa.Tarifa = txtTarifa.Text;
                m_CarinskaTaifa.Ime = txtTarifaIme.Text;
                // float.Parse follows the current culture and throws on text that is not a number,
                // such as an empty box. The catch then shows the exception, and finally still
                // returns to Ready, dropping the typed values.
                m_CarinskaTaifa.Procent = float.Parse(txtProcent.Text);

                if (m_Status == DocumentStatus.New)
                {
                    // A new record is saved and appended as a single row without reloading the
                    // list. That row's Tag keeps the saved object after Ready replaces
                    // m_CarinskaTaifa.
                    m_DBCarinskaTarifa.Save(m_CarinskaTaifa);
                    ListViewItem lvi = AddCarinskaTarifa(m_CarinskaTaifa);
                    lvi.Selected = true;
                }
                else if (m_Status == DocumentStatus.Edit)
                {
                    // An edit passes the snapshot taken on entering Edit as the old value, then
                    // reloads the list so the changed row is shown and reselected.
                    m_DBCarinskaTarifa.Update(m_CarinskaTaifa, m_CarinskaTaifaOld);
                    RefreshTarifi();
                }
                // Two Tab keystrokes are sent to move focus onward from the Record button.
                System.Windows.Forms.SendKeys.Send("\t");
                System.Windows.Forms.SendKeys.Send("\t");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
            finally
            {
                // Runs after success and after a caught failure alike, so every attempt that
                // passes the blank check ends in Ready with empty boxes.
                ChangeStatus(DocumentStatus.Ready);
            }

            
        }

        /// <summary>
        /// Shared KeyPress handler for the three text boxes and the control itself.
        /// </summary>
        private void txtTarifa_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            OnUserKeyPress(sender, e);
        }

        /// <summary>
        /// With MaxLength 10, a 10-character code is full, so focus jumps to the next field unless
        /// m_SendTab is off.
        /// </summary>
        private void txtTarifa_TextChanged(object sender, System.EventArgs e)
        {
           
            if (txtTarifa.Text.Length == 10 &&  m_SendTab)
                System.Windows.Forms.SendKeys.Send("\t");
        }

        /// <summary>
        /// Pads a short code with trailing zeros to 10 characters: 8471 becomes 8471000000, and an
        /// empty box becomes ten zeros. m_SendTab is cleared so that reaching 10 here does not send
        /// a Tab.
        /// </summary>
        private void txtTarifa_Leave(object sender, System.EventArgs e)
        {
            m_SendTab = false;
            if (txtTarifa.Text.Length < 10)
            {
                while (txtTarifa.Text.Length < 10)
                {
                    txtTarifa.Text += "0";
                }
            }

            m_SendTab = true;
        }
        
        /// <summary>
        /// Runs on user selection, and is also called directly before Delete and on Enter. It works
        /// on the result of Clone rather than on the row's Tag. When nothing is selected it leaves
        /// the current record as it is.
        /// </summary>
        private void listTarifi_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (listTarifi.SelectedItems != null && listTarifi.SelectedItems.Count > 0)
            {
                CCarinskaTarifa  CarinskaTaifa = listTarifi.SelectedItems[0].Tag as CCarinskaTarifa ;
                m_CarinskaTaifa = (CCarinskaTarifa )CarinskaTaifa.Clone();
                UpdateControl();
                // A row picked while editing is the one now edited, so its code finds it.
                if (m_Status == DocumentStatus.Edit)
                    m_CarinskaTaifaOld = (CCarinskaTarifa)m_CarinskaTaifa.Clone();
            }
        }
        /// <summary>
        /// The list has no KeyPress handler, so its keys arrive here as key codes cast to char.
        /// Escape and Enter map to the same chars that KeyPress would give. Keys from any other
        /// sender are ignored here.
        /// </summary>
        private void txtTarifa_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender == listTarifi)
            {
                System.Windows.Forms.KeyPressEventArgs args = new KeyPressEventArgs((char)e.KeyCode);
                txtTarifa_KeyPress(sender, args);
            }
        }
   
        /// <summary>
        /// Insert and Delete raise no KeyPress, so the control's own KeyDown forwards them with
        /// itself as sender. Delete then has no effect, because OnUserKeyPress only deletes when
        /// the sender is the list.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            
            switch (e.KeyCode)
            {
                case Keys.Insert:
                case Keys.Delete:
                
                    System.Windows.Forms.KeyPressEventArgs args = new KeyPressEventArgs((char)e.KeyCode);
                     txtTarifa_KeyPress(this, args);
                    break;
                default: break;
            }
        }


        /// <summary>
        /// Cancel drops unsaved input by returning to Ready.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            ChangeStatus(DocumentStatus.Ready);
        }
        private System.Windows.Forms.Panel pnlButtons;
        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox gBoxTarifaProperties;
        private Accounting.txtControl txtTarifaIme;
        /// <summary>
        /// Unlike the other controls, the code box is public.
        /// </summary>
        public Accounting.txtControl txtTarifa;
        private System.Windows.Forms.Label lblProc;
        private Accounting.txtControl txtProcent;
        private System.Windows.Forms.Label lblProcent;
        private System.Windows.Forms.Label lblTarifaIme;
        private System.Windows.Forms.Label lblTarifa;
        private System.Windows.Forms.GroupBox gBoxAllTarifi;
        private System.Windows.Forms.ListView listTarifi;
        private System.Windows.Forms.ColumnHeader colTarifa;
        private System.Windows.Forms.ColumnHeader colOpis;
        private System.Windows.Forms.ColumnHeader colProcent;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblStatus;
        #endregion
    }
}
