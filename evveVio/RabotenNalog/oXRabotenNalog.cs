/*
 * Menu command implementing IMenuCommand: executing it opens a new FrmRabotenNalog window,
 * alongside a fixed ID, a fixed string key, a settable caption and an icon property.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using evveVio.Base;
using evveVio.Controls;
using evveVio.Common;

namespace evveVio.RabotenNalog
{
    public class oXRabotenNalog : evveVio.Base.IMenuCommand 
    {

        private Image m_Icon;
        /// <summary>
        /// Starts empty so Text returns an empty string, not null, until the caption is first set.
        /// </summary>
        private string m_Text = string.Empty;

        public oXRabotenNalog()
        {

        }
        public string ID
        {
            get
            {
                return "pr11p04";
            }
        }
        public string STR_ID
        {
            get
            {
                return "STR_RABOTEN_NALOG";
            }
        }
        public void Execude()
        {
            // Show is non-modal, so each call opens another independent window and returns at
            // once.
            new FrmRabotenNalog().Show();

        }
        public Image Icon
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
    }
}
