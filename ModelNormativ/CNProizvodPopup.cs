/*
 * Wraps a product list control in a popup form and opens it for one product, in the same two ways
 * as the materials popup. ShowForm uses the base PrepareForm and ShowFormDialog. ShowFormEx raises
 * the popup event itself, builds the dialog, and reports the result through OnAccept or OnCancel.
 */
using System;
using System.Windows.Forms;
using evveVio.Controls.Popup;

namespace ModelNormativ
{
    public class CNProizvodPopup:CBasePopupForm
    {
        private  ucProizvodList m_ucProizvodList;
        private bool m_EditProizvod;

        public CNProizvodPopup()
            : base()
        {
            m_ucProizvodList = new ucProizvodList();
            // Unlike the materials popup, no form size is copied from the list here.
            this.AddPopupList(m_ucProizvodList);
        }


        #region Дополнителни Пполиња

        public bool EditProizvod
        {
            get { return m_EditProizvod; }
            set { m_EditProizvod = value;}
        }
        #endregion

        /// <summary>
        /// Stops quietly when PrepareForm refuses, as the materials popup does.
        /// </summary>
        public void ShowForm(CNProizvod cnProizvod)
        {
            try
            {
                if (!PrepareForm())
                {
                    return;
                }
                m_ucProizvodList.cnProizbvod = cnProizvod;
                // Set to true on every show; nothing in this class resets it.
                m_EditProizvod = true;
                this.ShowFormDialog();
            }
            catch (Exception ex)
            {
                // Exceptions are shown in full in a message box and are not rethrown.
                MessageBox.Show(ex.ToString());
            }
        }

        public void ShowFormEx(CNProizvod cnProizvod)
        {
            //Провери дали има настани
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs(false);
            // A handler that sets Cancel stops the popup before InitializeForm runs.
            this.OnPopup(e);
            if (e.Cancel)
            {
                return;
            }
            InitializeForm();
            m_FrmPopup.AddPopupList(m_PopupList);

            m_ucProizvodList.cnProizbvod = cnProizvod;
            m_EditProizvod = true;

            // Any result other than OK ends in OnCancel with empty arguments.
            if (m_FrmPopup.ShowDialog() == DialogResult.OK)
            {
                PopupFormEventArgs args = null;
                if (m_PopupList != null)
                {
                    args = new PopupFormEventArgs(PopupFormStatus.Accept, m_PopupList.GetSeletedItem());
                }
                else
                {
                    args = new PopupFormEventArgs(PopupFormStatus.Accept, null);
                }
                OnAccept(args);
            }
            else
            {
                OnCancel(new PopupFormEventArgs());
            }
            m_FrmPopup.Dispose();
            // Disposing and clearing the form means the next ShowFormEx call rebuilds it from
            // scratch.
            m_FrmPopup = null;
        }

    }
}
