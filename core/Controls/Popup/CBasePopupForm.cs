/*
 * Show, SearchAll, SearchSifra and SearchName differ only in the search-mode flag they pass to
 * Open. Each opening raises Popup, builds a fresh CPopupForm from the current size, keys and
 * search settings, and gives it the list. It then initializes the list and shows the window
 * modally. Next it raises Accept or Cancel and disposes the window. Settings changed between
 * openings take effect at the next one.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace evveVio.Controls.Popup
{
    /// <summary>
    /// A popup that shows its IPopupList in a modal window (CPopupForm). Accepting raises Accept
    /// with the list's selected item, anything else raises Cancel; Popup is raised first and may
    /// cancel the opening. With AutoShow, AutoShowKey in the ParentControl opens it.
    /// </summary>
    public class CBasePopupForm : Component, IPopupForm
    {
        /// <summary>
        /// Set only from PrepareForm until ShowFormDialog disposes it; null at any other time.
        /// </summary>
        protected CPopupForm m_FrmPopup;
        /// <summary>
        /// Must be set through AddPopupList before any opening. With no list, Open throws at
        /// Initialize after the window has already been built.
        /// </summary>
        protected IPopupList m_PopupList;
        protected Size m_FormSize = new Size(400, 300);
        private Control m_ParentControl;
        private bool m_AutoShow;
        private Keys m_AutoShowKey = Keys.F2;
        private Keys m_AcceptKey = Keys.Return;
        private Keys m_CancelKey = Keys.Escape;
        private bool m_ShowSaerch = true;
        /// <summary>
        /// Kept from Open until InitializeForm, so the window's constructor gets the search mode of
        /// the current opening.
        /// </summary>
        private bool m_SearchSifra;

        public event PopupFormEventHandler Cancel;
        public event PopupFormEventHandler Accept;
        public event CancelEventHandler Popup;

        public Control ParentControl
        {
            get { return m_ParentControl; }
            // The old control is unhooked first, so keys typed in it stop opening the popup.
            // Setting null only detaches.
            set
            {
                if (m_ParentControl != null)
                    m_ParentControl.KeyUp -= new KeyEventHandler(ParentControl_KeyUp);
                m_ParentControl = value;
                if (m_ParentControl != null)
                    m_ParentControl.KeyUp += new KeyEventHandler(ParentControl_KeyUp);
            }
        }

        public bool AutoShow
        {
            get { return m_AutoShow; }
            set { m_AutoShow = value; }
        }

        public Keys AutoShowKey
        {
            get { return m_AutoShowKey; }
            set { m_AutoShowKey = value; }
        }

        public Size FormSize
        {
            get { return m_FormSize; }
            set { m_FormSize = value; }
        }

        public Keys AcceptKey
        {
            get { return m_AcceptKey; }
            set { m_AcceptKey = value; }
        }

        public Keys CancelKey
        {
            get { return m_CancelKey; }
            set { m_CancelKey = value; }
        }

        public bool ShowSaerch
        {
            get { return m_ShowSaerch; }
            set { m_ShowSaerch = value; }
        }

        public IPopupList PopupList
        {
            get { return m_PopupList; }
        }

        public void AddPopupList(IPopupList iPopupList)
        {
            m_PopupList = iPopupList;
        }

        public void Show()
        {
            Open(false);
        }

        /// <summary>
        /// Opens exactly as Show does; only SearchSifra switches the search box to codes.
        /// </summary>
        public void SearchAll()
        {
            Open(false);
        }

        public void SearchSifra()
        {
            Open(true);
        }

        public void SearchName()
        {
            Open(false);
        }

        /// <summary>
        /// Opens the window with the list loaded afresh, its search box by code or by name.
        /// </summary>
        private void Open(bool searchSifra)
        {
            m_SearchSifra = searchSifra;
            if (!PrepareForm())
                return;
            m_PopupList.Initialize();
            ShowFormDialog();
        }

        private void ParentControl_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so with F2 set, Shift+F2 does not match. The popup opens
            // when the key is released.
            if (m_AutoShow && e.KeyData == m_AutoShowKey)
                Show();
        }

        /// <summary>
        /// Raises Popup and, unless it was cancelled, builds the window around the list.
        /// </summary>
        protected bool PrepareForm()
        {
            // Cancel starts false. Any handler that sets it true stops the opening before the
            // window is built or the list is touched.
            CancelEventArgs e = new CancelEventArgs(false);
            OnPopup(e);
            if (e.Cancel)
                return false;
            InitializeForm();
            m_FrmPopup.AddPopupList(m_PopupList);
            return true;
        }

        protected void InitializeForm()
        {
            m_FrmPopup = new CPopupForm(m_FormSize, m_AcceptKey, m_CancelKey, m_ShowSaerch, m_SearchSifra);
        }

        protected void ShowFormDialog()
        {
            // The selected item is read from the list after the dialog has closed. Any result
            // other than OK, including closing the window, counts as Cancel and carries a null
            // item.
            if (m_FrmPopup.ShowDialog() == DialogResult.OK)
                OnAccept(new PopupFormEventArgs(PopupFormStatus.Accept, m_PopupList.GetSeletedItem()));
            else
                OnCancel(new PopupFormEventArgs(PopupFormStatus.Cancel, null));
            // The window is disposed only after the handlers have run, and the field is cleared so
            // that the next opening builds a new one.
            m_FrmPopup.Dispose();
            m_FrmPopup = null;
        }

        protected void OnPopup(CancelEventArgs e)
        {
            // Each event is raised only when a handler is subscribed.
            if (Popup != null)
                Popup(this, e);
        }

        protected void OnAccept(PopupFormEventArgs e)
        {
            if (Accept != null)
                Accept(this, e);
        }

        protected void OnCancel(PopupFormEventArgs e)
        {
            if (Cancel != null)
                Cancel(this, e);
        }
    }
}
