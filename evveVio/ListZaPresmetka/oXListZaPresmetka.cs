/*
 * Menu entry that opens the ListZaPresmetka form. The constructor loads its icon from an embedded
 * resource, ID and STR_ID return fixed values, and Text is a settable caption that starts empty.
 */
using System.Drawing;
using System.Resources;
using evveVio.Base;

namespace evveVio.ListZaPresmetka
{
    public class oXListZaPresmetka : IMenuCommand
    {
        #region Constructor
        public oXListZaPresmetka()
        {
            // The resource name must match the embedded PNG's manifest name.
            m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.ListZaPresmetka.ListZaPresmetka.png");
        }
        #endregion

        #region Members
        private Image m_Icon;
        private string m_Text = string.Empty;
        #endregion

        #region IMenuCommand Members
        public string ID
        {
            get
            {
                return "pr11p11";
            }
        }

        public string STR_ID
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Each call creates and shows a new non-modal form, so repeated calls open separate
        /// windows.
        /// </summary>
        public void Execude()
        {
            FrmListZaPresmetka frmListZaPresmetka = new FrmListZaPresmetka();
            frmListZaPresmetka.Show();
        }

        public System.Drawing.Image Icon
        {
            get
            {
                return m_Icon;
            }
        }

        public string Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                m_Text = value;
            }
        }
        #endregion
    }
}
