/*
 * Menu entry for the customs tariff screen, identified by fixed ID and STR_ID strings, with an
 * icon loaded once in the constructor from an embedded resource. Execude creates a form, adds a
 * ucCarinskiStavki control docked to fill it and shows it without waiting; any exception is shown
 * in a message box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Base;

namespace evveVio.CarinskiTarifi
{
	public class oXCarinskiTarifi : IMenuCommand
	{
		private string	m_Text = string.Empty;

		private System.Drawing.Image	m_Icon;

		public oXCarinskiTarifi()
		{
			m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.CarinskiTarifi.CarinskiTarifi.png");
		}

		public string ID
		{
			get
			{
				return "pr01p10";
			}
		}
		public string STR_ID
		{
			get
			{
				return "CARINSKI_TARIFI";
			}
		}
		public void Execude()
		{
			try
			{
				frmCarinskaTarifa f = new frmCarinskaTarifa();
				
				ucCarinskiStavki uc = new ucCarinskiStavki();
				uc.Dock = DockStyle.Fill;
				f.Controls.Add(uc);
				f.Show();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.ToString());
			}
		}
		public string Text
		{
			get{ return m_Text; }
			set{ m_Text = value; }
		}
		public Image Icon
		{
			get
			{
				return m_Icon;
			}
		}
	}
}
