/*
 * Wraps a materials list control in a popup form and opens it for one repro material. ShowForm
 * goes through the base PrepareForm and ShowFormDialog. ShowFormEx raises the popup event itself,
 * builds the dialog, and reports the outcome through OnAccept or OnCancel. cnProizvod and
 * CarinskaDeklaracija pass straight through to the list, so they belong on it before the popup is
 * shown.
 */
using System;
using evveVio.Controls.Popup;
using System.Windows.Forms;

namespace ModelNormativ
{
    public class CNMaterijaliPopup:CBasePopupForm
    {
        private ucMatrijaliList m_ucMatrijaliList;
        /// <summary>
        /// Both show methods set this to true, and nothing in this class sets it back to false;
        /// callers read it through EditMaterijal.
        /// </summary>
        private bool m_EditMaterijal;

        public CNMaterijaliPopup()
            : base()
        {
            m_ucMatrijaliList = new ucMatrijaliList();
            this.AddPopupList(m_ucMatrijaliList);
            // The popup takes its size from the newly created list control.
            this.m_FormSize=m_ucMatrijaliList.Size;
        }


        #region Дополнителни Пполиња

        public CNProizvod cnProizvod
        {
            get { return m_ucMatrijaliList.cnProizvod; }
            set { m_ucMatrijaliList.cnProizvod=value; }
        }

        public bool EditMaterijal
        {
            get { return m_EditMaterijal; }
            set { m_EditMaterijal = value;}
        }

        public string CarinskaDeklaracija
        {
            get { return m_ucMatrijaliList.CarinskaDeklaracija; }
            set { m_ucMatrijaliList.CarinskaDeklaracija=value;}
        }


        #endregion

        public void ShowForm(CNReproMateriali cnMatrijal)
        {
            try
            {
                if (!this.PrepareForm())
                {
                    return;
                }
                // Initialize is called on the list before the material is assigned; ShowFormEx
                // does not make this call.
                m_ucMatrijaliList.Initialize();
                m_ucMatrijaliList.cnReproMaterijal = cnMatrijal;
                m_EditMaterijal = true;
                this.ShowFormDialog();
            }
            catch (Exception ex)
            {
                // Any exception from preparing, loading or showing is displayed in full in a
                // message box instead of reaching the caller.
                MessageBox.Show(ex.ToString());
            }
        }

        public void ShowFormEx(CNReproMateriali cnMatrijal)
        {
            //Провери дали има настани
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs(false);
            // A handler can set Cancel to stop the popup before any form is built.
            this.OnPopup(e);
            if (e.Cancel)
            {
                return;
            }
            InitializeForm();
            // InitializeForm has to run first, because the popup list is attached to the
            // m_FrmPopup it produces.
            m_FrmPopup.AddPopupList(m_PopupList);

            m_ucMatrijaliList.cnReproMaterijal = cnMatrijal;
            m_EditMaterijal = true;

            // Only DialogResult.OK counts as accept; closing the dialog any other way raises
            // OnCancel with empty arguments.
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
            // The dialog is disposed and the field cleared after every show, so each ShowFormEx
            // call builds a fresh form through InitializeForm.
            m_FrmPopup.Dispose();
            m_FrmPopup = null;
        }

    }
}
