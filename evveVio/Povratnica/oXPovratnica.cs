/*
 * Menu command that opens a new FrmPovratnica window each time Execude is called. It exposes a
 * fixed ID and string key, an icon loaded once from an embedded resource at construction, and a
 * settable Text that starts empty.
 */
using evveVio.Base;
using System.Drawing;
using evveVio.RabotenNalog;
using System.Windows.Forms;
namespace evveVio.Povratnica
{
    public class oXPovratnica : IMenuCommand
    {
        Image m_Icon;
        string m_Text = string.Empty;
        public oXPovratnica()
        {
            m_Icon = ResourceHelper.GetManifestResourceImage(GetType(), "evveVio.Povratnica.Povratnica.png");
        }

        #region IMenuCommand Members

        public string ID
        {
            get { return "pr11p06"; }
        }

        public string STR_ID
        {
            get { return "STR_POVRETNICA"; }
        }
        

        /// <summary>
        /// Show is non-modal, so each call opens another independent window rather than reusing an
        /// earlier one.
        /// </summary>
        public void Execude()
        {
           FrmPovratnica frm = new FrmPovratnica();
            frm.Show();
        }

        public Image Icon
        {
            get { return m_Icon; }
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
