using System;
using System.Drawing;
using System.Windows.Forms;

namespace evveVio.Controls.Popup
{
    /// <summary>
    /// The window of a CBasePopupForm: the list fills it, a search box above filters it by name or
    /// by code. The accept key closes it with OK when the list allows, the cancel key with Cancel.
    /// </summary>
    public class CPopupForm : Form
    {
        private IPopupList m_PopupList;
        private Keys m_AcceptKey;
        private Keys m_CancelKey;
        private TextBox txtSearch;
        private RadioButton rbSifra;
        private RadioButton rbIme;

        public CPopupForm(Size size, Keys acceptKey, Keys cancelKey, bool showSearch, bool searchSifra)
        {
            m_AcceptKey = acceptKey;
            m_CancelKey = cancelKey;
            this.ClientSize = size;
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.KeyPreview = true;
            this.Text = "Пребарување";

            Panel pnlSearch = new Panel();
            pnlSearch.Dock = DockStyle.Top;
            pnlSearch.Height = 28;
            pnlSearch.Visible = showSearch;
            txtSearch = new TextBox();
            txtSearch.Location = new Point(4, 4);
            txtSearch.Width = 160;
            txtSearch.TextChanged += new EventHandler(Search_Changed);
            rbIme = new RadioButton();
            rbIme.Text = "Име";
            rbIme.Location = new Point(172, 4);
            rbIme.AutoSize = true;
            rbIme.Checked = !searchSifra;
            rbSifra = new RadioButton();
            rbSifra.Text = "Шифра";
            rbSifra.Location = new Point(232, 4);
            rbSifra.AutoSize = true;
            rbSifra.Checked = searchSifra;
            rbSifra.CheckedChanged += new EventHandler(Search_Changed);
            pnlSearch.Controls.AddRange(new Control[] { txtSearch, rbIme, rbSifra });
            this.Controls.Add(pnlSearch);
        }

        public void AddPopupList(IPopupList iPopupList)
        {
            m_PopupList = iPopupList;
            Control list = (Control)iPopupList;
            list.Dock = DockStyle.Fill;
            list.KeyDown += new KeyEventHandler(List_KeyDown);
            this.Controls.Add(list);
            list.BringToFront();
        }

        private void Search_Changed(object sender, EventArgs e)
        {
            if (rbSifra.Checked)
                m_PopupList.FilterSifra(txtSearch.Text);
            else
                m_PopupList.Filter(txtSearch.Text);
        }

        private void List_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyData == m_AcceptKey)
            {
                // Handled even when the list refuses, so the list does not see the key again
                // and refuse a second time.
                e.Handled = true;
                if (m_PopupList.AllowClose())
                    this.DialogResult = DialogResult.OK;
            }
            else if (e.KeyData == m_CancelKey)
            {
                e.Handled = true;
                this.DialogResult = DialogResult.Cancel;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The list belongs to its popup and is shown again next time.
            this.Controls.Remove((Control)m_PopupList);
            ((Control)m_PopupList).KeyDown -= new KeyEventHandler(List_KeyDown);
            base.OnFormClosed(e);
        }
    }
}
