/*
 * Menu command for the partner list. The constructor loads its icon from an embedded resource, ID
 * and STR_ID return fixed strings, and Execude opens frmKomintenti with all partners. Any
 * exception from that is shown in a message box instead of being passed on.
 */
using System;
using System.Drawing;
using evveVio.Base;


namespace evveVio.Komintenti
{
	/// <summary>
	/// Summary description for XKomitenti.
	/// </summary>
	public class oXKomitenti : IMenuCommand
	{
		private Image m_Icon;
		private string text = string.Empty;

		#region IMenuCommand Members

		public oXKomitenti()
		{
			m_Icon = ResourceHelper.GetManifestResourceImage(this.GetType(), "evveVio.Komintenti.Komitenti.png");
		}

		public string ID
		{
			get{ return "pr01p06";}
		}

		public string STR_ID
		{
			get{return "STR_KOMITENTI";}
		}

		public void Execude()
		{
			try
			{
				Accounting.frmKomintenti frmKomint = new Accounting.frmKomintenti();
				frmKomint.frmAllKomintentiShow();
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message, "melnoTro....", 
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


		#endregion


	}
}
