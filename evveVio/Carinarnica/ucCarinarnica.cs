/*
 * Edits a list of customs offices, each a numeric code and a description, through three modes held
 * in m_Status: Ready, New and Edit. The list, the two text boxes and the save all share
 * m_Carinarnica, the record in hand. Selecting a row points it at that row's Tag object, and
 * UpdateControl copies it into the boxes. Key events from the list, the boxes and the control
 * itself are turned into characters and routed through OnUserKeyPress, which switches modes, moves
 * the focus or deletes. Saves, updates and deletes go through m_DBCarinarnica, after which the
 * list is extended or reloaded.
 */
#region

using System;
using System.Windows.Forms;
using Accounting;

#endregion

namespace evveVio.Carinarnica
{
    public partial class ucCarinarnica : UserControl
    {

        #region Declaration

        /// <summary>
        /// Current mode: Insert and Delete act only in Ready, and Return on the list enters Edit
        /// unless it is already there.
        /// </summary>
        private DocumentStatus m_Status;
        /// <summary>
        /// Record shown in the boxes and written by the save; in Ready it is a fresh object, not a
        /// list row.
        /// </summary>
        private CCarinarnica m_Carinarnica;
        /// <summary>
        /// Passed with the edited record to Update, so the database gets both the old and the new
        /// code, e.g. old 12 while the box now says 15.
        /// </summary>
        private CCarinarnica m_CarinarnicaOld;

        /// <summary>
        /// One data object backs the collection and every save, update and delete.
        /// </summary>
        private CDBCarinarnica m_DBCarinarnica;
        private CColCarinarnica m_Carinarnici;

        #endregion Declaration

        #region Constructor

        public ucCarinarnica()
        {
            InitializeComponent();
            m_DBCarinarnica = new CDBCarinarnica();
            m_Carinarnici = new CColCarinarnica(m_DBCarinarnica);
            // Must run before the refresh, because it creates m_Carinarnica, which
            // RefreshCrinarnici reads for every row to pick the selection.
            ChangeStatus(DocumentStatus.Ready);
            RefreshCrinarnici();
            listCarinarnici.Focus();
            Focus();
        }

        #endregion Constructor

        #region Function

        /// <summary>
        /// Appends one row after a save in New mode without reloading, with the record itself in
        /// Tag so that selecting the row returns the same instance.
        /// </summary>
        private ListViewItem AddCarinarnica(CCarinarnica crinarnica)
        {
            ListViewItem lvi = new ListViewItem(crinarnica.CarinarnicaID.ToString());
            lvi.SubItems.Add(crinarnica.CarinarnicaOpis);          
            lvi.Tag = crinarnica;
            listCarinarnici.Items.Add(lvi);
            return lvi;
        }

        private void RefreshCrinarnici()
        {
            // Reloads from the database before the rows are rebuilt, so the list shows stored
            // values rather than objects changed in place.
            m_Carinarnici.Initialize();
            listCarinarnici.Items.Clear();
            ListViewItem lvSelected = null;

            foreach (CCarinarnica item in m_Carinarnici)
            {
                ListViewItem lvi = new ListViewItem(item.CarinarnicaID.ToString());             
                lvi.SubItems.Add(item.CarinarnicaOpis);
                lvi.Tag = item;
                listCarinarnici.Items.Add(lvi);
                // Remembers the row with the current record's code; with duplicate codes the last
                // matching row wins.
                if (m_Carinarnica.CarinarnicaID == item.CarinarnicaID)
                {
                    lvSelected = lvi;
                }
            }
            if (lvSelected!=null)
            {
                lvSelected.Selected = true;
                return;
            }
            // With no match, the first row is selected; an empty list leaves nothing selected.
            if (listCarinarnici.Items.Count>0)
            {
                listCarinarnici.Items[0].Selected = true;
            }
        }


        private void UpdateControl()
        {
            m_SendTab = false;
            txtCarinarnicaSifra.Text = m_Carinarnica.CarinarnicaID.ToString();
            txtCarinarnica.Text = m_Carinarnica.CarinarnicaOpis;
            m_SendTab = true;
        }

        /// <summary>
        /// Sets the mode, the input area, the buttons and the status text together; Ready and New
        /// both swap in a fresh record, while Edit keeps the current one.
        /// </summary>
        private void ChangeStatus(DocumentStatus status)
        {
            switch (status)
            {
                case DocumentStatus.Edit:
                    {
                        m_Status = status;
                        gbProperties.Enabled = true;
                        txtCarinarnicaSifra.Focus();
                        lblStatus.Text = "Status: Edit";
                        pnlButtons.Enabled = true;
                        // Edit keeps the selected row's own Tag object, so saving changes that
                        // same instance in place. The clone holds its values from before the edit,
                        // and its code finds the row to update.
                        m_CarinarnicaOld = (CCarinarnica)m_Carinarnica.Clone();
                        break;
                    }
                case DocumentStatus.Ready:
                    {
                        m_Status = status;
                        // Leaving New or Edit this way drops the typed values; the list row's
                        // object only changes when a save runs.
                        m_Carinarnica = new CCarinarnica();
                        UpdateControl();
                        gbProperties.Enabled = false;
                        lblStatus.Text = "Status: Ready";
                        pnlButtons.Enabled = false;
                        break;
                    }
                case DocumentStatus.New:
                    {
                        // Replaced before the mode changes, so the boxes no longer show the last
                        // selected record.
                        m_Carinarnica = new CCarinarnica();
                        UpdateControl();

                        m_Status = status;
                        gbProperties.Enabled = true;
                        txtCarinarnicaSifra.Focus();
                        lblStatus.Text = "Status: New";
                        pnlButtons.Enabled = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Central key router: every handler below turns its key into a character and passes a
        /// sender, and the sender decides whether Return and Delete apply to the list.
        /// </summary>
        private void OnUserKeyPress(object sender, KeyPressEventArgs e)
        {

            switch (e.KeyChar)
            {
                case (char)Keys.Escape:
                    {
                        // Escape first abandons New or Edit; a second Escape in Ready closes the
                        // host form, if there is one.
                        if (m_Status != DocumentStatus.Ready)
                        {
                            ChangeStatus(DocumentStatus.Ready);
                        }
                        else
                        {
                            Form form = FindForm();
                            if (form != null)
                                form.Close();
                        }
                        break;
                    }
                case (char)Keys.Return:
                    {
                        // Return on the list loads the selected row into the boxes and starts
                        // editing it; from anywhere else it presses Tab.
                        if ((sender == listCarinarnici) && (m_Status != DocumentStatus.Edit))
                        {
                            listCarinarnici_SelectedIndexChanged(listCarinarnici, EventArgs.Empty);
                            ChangeStatus(DocumentStatus.Edit);
                        }
                        else
                        {
                            SendKeys.Send("\t");
                        }
                        break;
                    }

                case (char)Keys.Insert:
                    {
                        if (m_Status == DocumentStatus.Ready)
                            ChangeStatus(DocumentStatus.New);
                        break;
                    }
                case (char)Keys.Delete:
                    {
                        // Delete counts only when routed from the list, and never while a record
                        // is being typed.
                        if ((sender == listCarinarnici) && (m_Status == DocumentStatus.Ready))
                        {

                            DeleteCarinrnica();
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Return and Escape reach the list as characters here; Insert and Delete produce no
        /// character, so they arrive through listCarinarnici_KeyDown instead.
        /// </summary>
        private void listCarinarnici_KeyPress(object sender, KeyPressEventArgs e)
        {
            OnUserKeyPress(sender, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            ChangeStatus(DocumentStatus.Ready);
        }

        /// <summary>
        /// Keys the control itself receives are passed with sender this, so OnUserKeyPress ignores
        /// Delete from here while Insert and Escape still work.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            switch (e.KeyCode)
            {
                case Keys.Insert:
                case Keys.Escape:
                case Keys.Delete:
                    {
                        KeyPressEventArgs kpe = new KeyPressEventArgs((char)e.KeyCode);
                        OnUserKeyPress(this, kpe);
                        break;
                    }
            }
        }

        private void listCarinarnici_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Insert:
                case Keys.Delete:
                    {

                        KeyPressEventArgs kpe = new KeyPressEventArgs((char)e.KeyCode);
                        OnUserKeyPress(listCarinarnici, kpe);
                        break;
                    }
            }
        }

        /// <summary>
        /// Serves both text boxes; Return is passed with sender this, so there it always becomes
        /// Tab.
        /// </summary>
        private void txtCarinarnicaSifra_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Return:
                case Keys.Escape:
                    {
                        KeyPressEventArgs kpe = new KeyPressEventArgs((char)e.KeyCode);
                        OnUserKeyPress(this, kpe);
                        break;
                    }
            }
        }
        #endregion Function

        #region Event Function

        /// <summary>
        /// Also called directly for Return and Delete to reload m_Carinarnica, which Ready mode
        /// replaced with an empty record; with no row selected it leaves m_Carinarnica as it was.
        /// </summary>
        private void listCarinarnici_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((listCarinarnici.SelectedItems != null) && (listCarinarnici.SelectedItems.Count > 0))
            {
                m_Carinarnica = listCarinarnici.SelectedItems[0].Tag as CCarinarnica;
                UpdateControl();
                // A row picked while editing is the one now edited, so its code finds it.
                if (m_Status == DocumentStatus.Edit)
                    m_CarinarnicaOld = (CCarinarnica)m_Carinarnica.Clone();
            }
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            // If either box is blank after trimming, nothing is saved and the mode stays as it is.
            if ((txtCarinarnica.Text.Trim() == String.Empty) || (txtCarinarnicaSifra.Text.Trim() == String.Empty))
            {
                return;
            }
            try
            {

                if (!gbCarinarnici.Enabled)
                    gbCarinarnici.Enabled = true;
                // A code that is not an integer, such as AB, throws here and goes to the catch,
                // which still ends in Ready.
                m_Carinarnica.CarinarnicaID = int.Parse(txtCarinarnicaSifra.Text);
                m_Carinarnica.CarinarnicaOpis = txtCarinarnica.Text;
                // New records are saved and appended as one row; edits go to Update with the old
                // snapshot, and then the whole list is reloaded.
                if (m_Status == DocumentStatus.New)
                {
                    m_DBCarinarnica.Save(m_Carinarnica);
                    var lvItem = AddCarinarnica(m_Carinarnica);
                    lvItem.Selected = true;
                }
                else if (m_Status == DocumentStatus.Edit)
                {
                    m_DBCarinarnica.Update(m_Carinarnica, m_CarinarnicaOld);
                    RefreshCrinarnici();
                }
                // Two Tab presses are queued after the save to move the focus on.
                SendKeys.Send("\t");
                SendKeys.Send("\t");

            }
            catch (Exception ex)
            {

                MessageBox.Show(ex.ToString());
                // A failed edit has already changed the row's own object; the list is read again,
                // so its rows hold what the database holds.
                RefreshCrinarnici();
            }
            finally
            {

                // Runs after success and failure alike, so the boxes are reset and disabled each
                // time a save is tried.
                ChangeStatus(DocumentStatus.Ready);
            }
        }

        private void DeleteCarinrnica()
        {
            // Refills the current record from the selected row, because in Ready mode it holds an
            // empty record.
            listCarinarnici_SelectedIndexChanged(listCarinarnici, EventArgs.Empty);

            String strPoraka = String.Format("Бриши:\n{0} {1}",
                                            m_Carinarnica.CarinarnicaID,
                                            m_Carinarnica.CarinarnicaOpis);
            // No is the default button, so a stray Enter keeps the record.
            if (MessageBox.Show(FindForm(),
                                strPoraka,
                                "Царинарница...",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question,
                                MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                return;
            }

            m_DBCarinarnica.Delete(m_Carinarnica);
            // Ready resets the current record first, so the refresh selects the first row instead
            // of looking for the deleted code.
            ChangeStatus(DocumentStatus.Ready);
            RefreshCrinarnici();
        }

        #endregion Event Function

        #region Property Control
        /// <summary>
        /// UpdateControl clears this flag while it fills the boxes and sets it again afterwards.
        /// </summary>
        private bool m_SendTab = true;



        #endregion Property Control


        
    }
}
