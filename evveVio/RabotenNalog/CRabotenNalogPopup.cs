/*
 * Pops up a 605 by 210 form hosting a ucRabotenNalogList; InitializeComponent runs after the list
 * is added and sets the size and turns search off.
 */
using System.Windows.Forms;

using Accounting;
using evveVio.Controls.Popup;

namespace evveVio.RabotenNalog
{
    public class CRabotenNalogPopup : CBasePopupForm
    {
        private ucRabotenNalogList m_ucRabotenNalogList;

        public CRabotenNalogPopup()
        {
            m_ucRabotenNalogList = new ucRabotenNalogList();
            AddPopupList(m_ucRabotenNalogList);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.FormSize = new System.Drawing.Size(605, 210);

            this.ShowSaerch = false;
        }
    }
}
