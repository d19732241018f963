using System.Drawing;
using evveVio.Base;

namespace evveVio.Priemnica
{
	/// <summary>
	/// Summary description for oXPriemnica.
	/// </summary>
	public class oXPriemnica : IMenuCommand
	{
		private Image m_Icon;
		private string m_Text = string.Empty;
		
		#region Constructor
		/// <summary>
		/// The resource name must match the embedded image's full manifest name, or no icon is
		/// loaded.
		/// </summary>
		public oXPriemnica()
		{
			m_Icon = ResourceHelper.GetManifestResourceImage( this.GetType(),"evveVio.Priemnica.Priemnica.png");
		}
		#endregion

		#region IMenuCommand Members

		public string ID
		{
			// This fixed ID identifies the menu entry and matches the name of this plug-in.
			get { return "pr11p03"; }
		}

		public string STR_ID
		{
			get { return "STR_PRIEMNICA"; }
		}

		/// <summary>
		/// Each call opens a new modeless receipt form, so several can be open at once.
		/// </summary>
		public void Execude()
		{
			new frmPriemnica().Show();
		}

		public System.Drawing.Image Icon
		{
			get{ return m_Icon; }
		}

		public string Text
		{
			get{ return m_Text; }
			set{ m_Text = value; }
		}

		#endregion
	}
}
