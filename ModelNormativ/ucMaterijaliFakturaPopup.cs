/*
 * A popup form that hosts the declaration-based product grid. CarinskaDeklaracija and ModelSifra
 * forward straight to the grid, so the declaration has to be set here before the grid loads its
 * rows.
 */
using evveVio.Controls.Popup;
using System.Windows.Forms;

namespace ModelNormativ
{
    public class ucMaterijaliFakturaPopup : CBasePopupForm
    {
        private ucMaterijaliFakturaList m_MaterijaliList;
        public ucMaterijaliFakturaPopup()
            : base()
        {
            m_MaterijaliList=new ucMaterijaliFakturaList();
            this.AddPopupList(m_MaterijaliList);

        }


        public string CarinskaDeklaracija
        {
            get { return m_MaterijaliList.CarinskaDeklaracija; }
            set { m_MaterijaliList.CarinskaDeklaracija=value; }
        }

        public string ModelSifra
        {
            get { return m_MaterijaliList.ModelSifra; }
            set { m_MaterijaliList.ModelSifra=value; }
        }

    }
}
