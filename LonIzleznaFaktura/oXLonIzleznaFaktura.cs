/*
 * Exposes the output-invoice window as a menu command: the constructor loads an embedded icon
 * once, the two identifier properties return fixed keys, and Execude opens the window.
 */
using evveVio.Base;

namespace LonIzleznaFaktura
{
    public class oXLonIzleznaFaktura:IMenuCommand
    {
        /// <summary>
        /// Starts empty and holds whatever the caller assigns through Text.
        /// </summary>
        private string m_Text = string.Empty;
        private System.Drawing.Image m_Icon;

        public oXLonIzleznaFaktura()
        {
            m_Icon = ResourceHelper.GetManifestResourceImage(GetType(), "LonIzleznaFaktura.IzleznaFaktura.png");
        }
        #region IMenuCommand Members

        public string ID
        {
            get { return "pr11p08"; }
        }

        public string STR_ID
        {
            get { return "LON_IZLEZNA_FAKTURA"; }
        }

        public void Execude()
        {
            // Each call creates a separate window shown non-modally, so repeated calls open
            // several independent windows.
            FrmLonIzleznaFaktura frmLonIzleznaFaktura = new FrmLonIzleznaFaktura();
            frmLonIzleznaFaktura.Show();
        }

        public System.Drawing.Image Icon
        {
            get { return m_Icon; }
        }

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
        #endregion
    }
}
