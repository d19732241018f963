/*
 * A popup form hosting a ucModelList in a 350 by 350 window. CarinskaDeklaracija reads and writes
 * the list's declaration value directly.
 */
using evveVio.Controls.Popup;
using System.Windows.Forms;
using System.Drawing;

namespace evveVio.LonIzleznaFaktura
{
    public class CModeliPopup : CBasePopupForm
    {
        private ucModelList m_ModeliList;
        public CModeliPopup()
        {
            m_ModeliList = new ucModelList();
            AddPopupList(m_ModeliList);
            m_FormSize = new Size(350, 350);
        }

        public string CarinskaDeklaracija
        {
            get { return m_ModeliList.CarinskaDeklarcaija; }
            set { m_ModeliList.CarinskaDeklarcaija = value; }
        }
    }
}
