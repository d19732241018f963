/*
 * Menu command that opens the form of persons allowed to work with the program. The constructor
 * loads the icon from an embedded resource, ID and STR_ID return fixed keys, and Execude shows the
 * list, turning any exception into an error message box.
 */
using System;
using System.Drawing;
using evveVio.Base;

namespace evveVio.Lica
{
	/// <summary>
	/// Menu command "Лица за работа со програмата".
	/// </summary>
	public class oXLica : IMenuCommand
	{
		private Image m_Icon;
		/// <summary>
		/// Starts empty and changes only through the Text setter.
		/// </summary>
		private string text = string.Empty;

		public oXLica()
		{
			m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.Lica.Lica.png");
		}

		public string ID
		{
			get{ return "pr15p02";}
		}

		public string STR_ID
		{
			get{return "STR_LICA";}
		}

		public void Execude()
		{
			try
			{
				Accounting.frmLicaZaRabotaSoProgramot frmLica = new Accounting.frmLicaZaRabotaSoProgramot();
				frmLica.frmAllLicaShow();
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message, "oXLica....",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Hand);
			}
		}

		public Image Icon
		{
			get{ return m_Icon;}
		}

		public string Text
		{
			get{ return text;}
			set{ text = value;}
		}
	}
}
