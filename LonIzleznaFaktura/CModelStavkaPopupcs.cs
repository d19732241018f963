using System.Windows.Forms;
using evveVio.Controls.Popup;

namespace LonIzleznaFaktura
{
    /// <summary>
    /// Popup form hosting the model item list for a customs declaration.
    /// </summary>
    class CModelStavkaPopupcs : CBasePopupForm
    {
        private ucModelStavka m_ucModelStavka;

        public CModelStavkaPopupcs()
        {
            m_ucModelStavka = new ucModelStavka();
            AddPopupList(m_ucModelStavka);
            // The line's Ok button and its child controls raise Insert as the accept key. The
            // window leaves room for the line's controls grown with the font.
            AcceptKey = Keys.Insert;
            AutoShowKey = Keys.Insert;
            ShowSaerch = false;
            FormSize = new System.Drawing.Size(390, 255);
        }

        /// <summary>
        /// Passes the customs declaration straight through to the hosted item list.
        /// </summary>
        public string CarinskaDeklarcaija
        {
            get { return m_ucModelStavka.CarinskaDeklaracaija; }
            set { m_ucModelStavka.CarinskaDeklaracaija = value; }
        }
    }
}
