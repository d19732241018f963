/*
 * Menu entry for products: it carries a fixed ID and string key and an icon read from an embedded
 * resource, and it opens the products form when run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using evveVio.Base;

namespace evveVio.Proizvodi
{
	/// <summary>
	/// The menu command of the products.
	/// </summary>
	public class oXProizvodi : IMenuCommand
	{
		private string m_Text = string.Empty;
		private System.Drawing.Image m_Icon;

		public oXProizvodi()
		{
			m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.Proizvodi.Proizvodi.png");
		}

		public string ID
		{
			get { return "pr01p09"; }
		}
		public string STR_ID
		{
			get { return "PROIZVODI"; }
		}
		public void Execude()
		{
			try
			{
				// Any exception from opening the form is shown in full in a message box instead of
				// propagating.
				new Accounting.frmProizvodi().frmProizvodiShow();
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
