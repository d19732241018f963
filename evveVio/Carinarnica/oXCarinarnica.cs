/*
 * Menu command that loads its icon from an embedded resource and, when executed, opens a
 * frmCarinarnica window filled by a ucCarinarnica control.
 */
using System;
using System.Drawing;

using evveVio.Base;



namespace evveVio.Carinarnica
{
	/// <summary>
	/// Summary description for oXCarinarnica.
	/// </summary>
	public class oXCarinarnica : IMenuCommand
	{
		private Image m_Icon;
		private String m_Text = String.Empty;

		public oXCarinarnica()
		{
			m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.Carinarnica.Carinarnica.png" );
		}

		#region IMenuCommand Members

		public string ID
		{
			get { return "pr01p11" ; }
		}

		public string STR_ID
		{
			get {return "STR_CARINARNICA"; }
		}
	    
		public void Execude()
		{
			frmCarinarnica frmCL = new frmCarinarnica();

			ucCarinarnica ucControl = new ucCarinarnica();
			ucControl.Dock = System.Windows.Forms.DockStyle.Fill;
			frmCL.Controls.Add(ucControl);
			// Show opens the window non-modally, so Execude returns at once; the control is
			// focused only after the window is shown.
			frmCL.Show();
			ucControl.Focus();
		}
	    
		public Image Icon
		{
			get {return m_Icon; }
		}
	    
		public string Text
		{
			get {return m_Text; }
			set	{m_Text = value; }
		}

		#endregion
	}
}
