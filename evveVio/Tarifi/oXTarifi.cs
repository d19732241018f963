/*
 * Menu command that opens the Accounting library's VAT rate window. ID and STR_ID name the entry,
 * the icon is read once from an embedded resource when the command is built, and Text is set from
 * outside.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Base;

namespace evveVio.Tarifi
{
	/// <summary>
	/// The menu command of the VAT rates.
	/// </summary>
	public class oXTarifi : IMenuCommand
	{
		private string m_Text = string.Empty;
		private System.Drawing.Image m_Icon;

		public oXTarifi()
		{
			m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.Tarifi.Tarifi.png");
		}

		public string ID
		{
			get { return "pr01p08"; }
		}
		public string STR_ID
		{
			get { return "TARIFI"; }
		}
		public void Execude()
		{
			// Any exception from the window is shown in full in a message box.
			try
			{
				new Accounting.frmTarifi().frmTarifiShow();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}
		public Image Icon
		{
			get { return m_Icon; }
		}
	}
}
