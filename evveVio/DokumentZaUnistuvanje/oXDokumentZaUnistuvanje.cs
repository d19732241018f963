/*
 * Menu command that opens the DokumentZaUnistuvanje form when executed, identified by a fixed ID
 * and an empty STR_ID.
 */
namespace evveVio.DokumentZaUnistuvanje
{
    public class oXDokumentZaUnistuvanje : evveVio.Base.IMenuCommand
    {
        private System.Drawing.Image m_Icon;
        private string m_Text = string.Empty;

        public oXDokumentZaUnistuvanje()
        {
        }

        #region Members of IMenuCommand

        public string ID
        {
            get
            {
                return "pr11p12";
            }
        }

        public string STR_ID
        {
            get { return string.Empty; }
        }

        public void Execude()
        {
            // Each call builds a new form, so running the command twice opens two separate
            // windows; Show returns at once without waiting for the form to close.
            FrmDokumentZaUnistuvanje f = new FrmDokumentZaUnistuvanje();
            f.Show();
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
