/*
 * Pops up a 350 by 350 form hosting a ucModelList and passes CarinskaDeklaracija straight through
 * to that list, so its queries filter on that value.
 */
using System.Windows.Forms;

using Accounting;
using evveVio.Controls.Popup;

namespace evveVio.RabotenNalog
{
    public class CModeliPopup : CBasePopupForm
    {
        private ucModelList m_ModeliList;

        public CModeliPopup()
        {
            m_ModeliList = new ucModelList();
            AddPopupList(m_ModeliList);
            m_FormSize = new System.Drawing.Size(350, 350);
        }

        public string CarinskaDeklaracija
        {
            get { return m_ModeliList.CarinskaDeklarcaija; }
            set { m_ModeliList.CarinskaDeklarcaija = value; }
        }
    }
}
