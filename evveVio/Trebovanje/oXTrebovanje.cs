using System.Drawing;
using evveVio.Base;

namespace evveVio.Trebovanje
{
    /// <summary>
    /// Menu entry of the requisitions (pr11p05, between the work order and the return note).
    /// </summary>
    public class oXTrebovanje : IMenuCommand
    {
        private string m_Text = string.Empty;

        public string ID
        {
            get { return "pr11p05"; }
        }

        public string STR_ID
        {
            get { return "STR_TREBOVANJE"; }
        }

        /// <summary>
        /// Opens a new, non-modal requisition window on every call.
        /// </summary>
        public void Execude()
        {
            FrmTrebovanje frm = new FrmTrebovanje();
            frm.Show();
        }

        public Image Icon
        {
            get { return null; }
        }

        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }
    }
}
