/*
 * Menu command whose Execude opens a new FrmPriemnicaOdProizvodstvo window on every call, while ID
 * and STR_ID return fixed keys.
 */
using evveVio.Base;
using System.Drawing;

namespace evveVio.PriemnicaOdProizvodstvo
{
    public class oXPriemnicaOdProizvodstvo : IMenuCommand
    {
        Image m_Icon;

        /// <summary>
        /// Starts empty rather than null, so Text gives a non-null string until a caller assigns
        /// one.
        /// </summary>
        string m_Text = string.Empty;

        public oXPriemnicaOdProizvodstvo()
        {

        }

        public string ID
        {
            get { return "pr11p07"; }
        }

        public string STR_ID
        {
            get { return "STR_POVRETNICA"; }
        }

        public void Execude()
        {
            // Show is non-modal, so the call returns at once and repeated calls leave several
            // windows open.
            new FrmPriemnicaOdProizvodstvo().Show();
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
