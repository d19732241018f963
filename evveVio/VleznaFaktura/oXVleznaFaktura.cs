using System.Windows.Forms;
using System.Drawing;

using evveVio.Base;

namespace evveVio.VleznaFaktura
{
	/// <summary>
	/// Summary description for oXVleznaFaktura.
	/// </summary>
	public class oXVleznaFaktura:IMenuCommand
	{
		/// <summary>
		/// Holds the one form opened by the latest Execude call; cleared again when that form
		/// closes.
		/// </summary>
		private Form frm = null;
		private Image m_Icon = null;
		private string m_Text = string.Empty;
		
		public oXVleznaFaktura()
		{
			m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.VleznaFaktura.VleznaFaktura.png");
		}

		public string ID 
		{
			get
			{
				return "pr11p01";
			}
		}
		public string STR_ID
		{
			get
			{
				return string.Empty;
			}
			
		}
		public void Execude()
		{
			// Each call builds a new form and overwrites frm, so a second call while one is open
			// loses the reference to the first.
			frm = new Form();
			frm.FormClosed += new FormClosedEventHandler(this.frm_FormClosed);
			frm.FormBorderStyle = FormBorderStyle.Fixed3D;
			frm.StartPosition = FormStartPosition.CenterScreen;
			frm.MaximizeBox = false;
			frm.MinimizeBox = true;
			ucFleznaFaktura uc = new ucFleznaFaktura();
			frm.Size = uc.Size;
			// Adds 30 pixels of height on top of the control's size, to leave room for the title
			// bar and borders.
			frm.Height += 30;
			frm.Controls.Add(uc);
			frm.Show();
		}

		private void frm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Disposes the form that closed, not the latest one, and guards against disposing it
			// twice, since the close handler can run after the form is already disposed.
			Form closed = (Form)sender;
			if ( closed != null && !closed.IsDisposed )
			{
				closed.Dispose();
			}
			if ( frm == closed )
				frm = null;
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
