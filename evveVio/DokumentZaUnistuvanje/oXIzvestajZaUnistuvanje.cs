/*
 * Menu command under ID pr11p13 whose Execude builds a plain form around a new
 * ucDokumentZaUnistuvanje and shows it.
 */
using System.Windows.Forms;

namespace evveVio.DokumentZaUnistuvanje
{
    /// <summary>
    /// Opens the destruction report (ucDokumentZaUnistuvanje) in a window of its size; the report
    /// sets the window's title and closes it.
    /// </summary>
    public class oXIzvestajZaUnistuvanje : evveVio.Base.IMenuCommand
    {
        private System.Drawing.Image m_Icon;
        private string m_Text = string.Empty;

        #region Members of IMenuCommand

        public string ID
        {
            get { return "pr11p13"; }
        }

        public string STR_ID
        {
            get { return string.Empty; }
        }

        public void Execude()
        {
            Form frm = new Form();
            ucDokumentZaUnistuvanje uc = new ucDokumentZaUnistuvanje();
            // The form takes the control's designed size before the control is docked Fill, so the
            // window opens at the size the control was laid out for.
            frm.ClientSize = uc.Size;
            frm.StartPosition = FormStartPosition.CenterScreen;
            uc.Dock = DockStyle.Fill;
            frm.Controls.Add(uc);
            // Show is non-modal, so Execude returns at once while the window stays open.
            frm.Show();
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
