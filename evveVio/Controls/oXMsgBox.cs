/*
 * Shows a modal frmIzlez dialog with the given message and title, and returns the boolean the
 * dialog last reported through its IzlezOdFaktura event.
 */
using Accounting;

namespace evveVio.Controls
{
    public sealed class oXMsgBox
    {
        private oXMsgBox() { }

        /// <summary>
        /// Static so the static handler can store the dialog's answer while ShowDialog runs, for
        /// Show to read after it returns.
        /// </summary>
        static bool m_Status;

        public static bool Show(string msg, string title)
        {
            frmIzlez objfrm = null;
            objfrm = new frmIzlez(msg);
            objfrm.IzlezOdFaktura += new IzlezOdFakturaEventHandler(m_FrmIzlez_IzlezOdFaktura);
            objfrm.Text = title;
            objfrm.ShowDialog();
            objfrm.IzlezOdFaktura -=new IzlezOdFakturaEventHandler(m_FrmIzlez_IzlezOdFaktura);
            objfrm.Dispose();
            objfrm = null;
            return m_Status;
        }

        private static void m_FrmIzlez_IzlezOdFaktura(object source, IzlezOdFakturaEventArgs arg)
        {
            m_Status = arg.IzlezDaNe;
        }
    }
}
