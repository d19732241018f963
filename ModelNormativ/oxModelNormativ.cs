/*
 * Exposes the normative screen as a menu command. It supplies a fixed ID and string ID, an icon
 * read from an embedded resource, and a caption that can be set, and it opens the form when
 * executed.
 */
using System;
using evveVio.Base;
using Accounting;
using System.Drawing;


namespace ModelNormativ
{
    public class oXModelNormativ : IMenuCommand
    {
        private Image m_Icon;
        private string m_Text = String.Empty;

        public oXModelNormativ()
        {
            // The resource name must match the embedded image exactly; the icon is loaded once per
            // command object.
            m_Icon=ResourceHelper.GetManifestResourceImage(this.GetType(), "ModelNormativ.Normativ.png");
        }
        #region IBaseFunction Members

        public string ID
        {
            get { return "pr11p02"; }
        }

        #endregion

        #region IBaseFunction Members


        public string STR_ID
        {
            get { return "ModelNormativ"; }
        }

        #endregion

        #region IBaseFunction Members

        public void Execude()
        {
            // Each execution opens a new non-modal frmNormativ, so repeated calls open separate
            // windows.
            new frmNormativ().Show();
        }

        #endregion

        #region IMenuCommand Members

        public System.Drawing.Image Icon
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
