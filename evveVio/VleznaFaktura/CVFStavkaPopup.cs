/*
 * Hosts a ucVFStavka control in a popup dialog that shows one CVleznaFakturaStavka. The
 * constructor adds the control as the popup list and hides search. Callers can set a FakturaStavka
 * dataset and edit flags, then open the dialog with ShowForm or ShowFormEx. Both of these set
 * EditStavka to true.
 */
using System;
using evveVio.Controls.Popup;
using evveVio.VleznaFaktura.DataSet;
using System.Windows.Forms;

using evveVio.Base;


namespace evveVio.VleznaFaktura
{
	class CVFStavkaPopup : CBasePopupForm
	{
		ucVFStavka m_ucVFS;
		bool m_EditStavka;

		bool m_EdidStavkaValues = true;

		public CVFStavkaPopup()
		{
			m_ucVFS = new ucVFStavka();
			AddPopupList(m_ucVFS);

			base.ShowSaerch = false;
		}

		protected override void Dispose(bool disposing)
		{
			// The hosted control is disposed here, before the base form's cleanup.
			if (m_ucVFS != null)
			{
				m_ucVFS.Dispose();
			}
			base.Dispose(disposing);
		}

		public FakturaStavka DSFakturaStavka
		{
			set
			{
				if (m_ucVFS != null)
				{
					m_ucVFS.DSFakturaStavka = value;
				}
			}
		}

		public bool EditStavka
		{
			get { return m_EditStavka; }
			set{ m_EditStavka = value; }
		}

		public bool EdidStavkaValues
		{
			set 
			{ 
				m_EdidStavkaValues = value; 
				// Passed on to the hosted control as well as stored here.
				m_ucVFS.EdidStavkaValues = value; 
			}
		}

		public void ShowForm( CVleznaFakturaStavka stavka)
		{
			try
			{
				// If PrepareForm returns false, the method returns before the control is
				// initialized or the dialog opens.
				if ( !PrepareForm() )
				{
					return;
				}
				
                m_ucVFS.Initialize();
				m_ucVFS.Stavka = stavka;
				m_EditStavka = true;
				ShowFormDialog();
			}
			catch(Exception ex)
			{
				// Any exception is shown as its full text instead of being rethrown.
				MessageBox.Show(ex.ToString());
			}
		}

        public void ShowFormEx( CVleznaFakturaStavka stavka)
        {
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs(false);

            // Handlers of OnPopup may set Cancel, which returns before the form is built.
            OnPopup(e);

            if (e.Cancel)
            {
                return;
            }

            base.InitializeForm();
            m_FrmPopup.AddPopupList(m_PopupList);


            m_ucVFS.Stavka = stavka;
            m_EditStavka = true;

            if (m_FrmPopup.ShowDialog() == DialogResult.OK)
            {
                PopupFormEventArgs eventArgs = null;

                if (m_PopupList != null)
                {
                    // On OK, the accept event carries the list's selected item, or null when there
                    // is no list.
                    eventArgs = new PopupFormEventArgs(PopupFormStatus.Accepted, m_PopupList.GetSeletedItem());
                }
                else
                {
                    eventArgs = new PopupFormEventArgs(PopupFormStatus.Accepted, null);
                }

                OnAccept(eventArgs);
            }
            else
            {
                OnCancel(new PopupFormEventArgs());
            }

            // The form is disposed and cleared after each showing, so the next call builds a fresh
            // one through InitializeForm.
            m_FrmPopup.Dispose();
            m_FrmPopup = null;
        }

	}
}
