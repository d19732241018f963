/*
 * Menu command that opens the customs list form. ID and STR_ID return fixed identifiers, and
 * Execude shows a new non-modal FrmCustomList on each call.
 */
using System.Drawing;

using evveVio.Base;

namespace evveVio.CustomList
{
	public class oXCustomList: IMenuCommand
	{
		#region IValueObject Members

		/// <summary>
		/// Never assigned in this class, so Icon returns null.
		/// </summary>
		private Image m_Icon;
		public oXCustomList()
		{
		}

		public string ID
		{
			get
			{
				return "pr11p09";
			}
		}

		public string STR_ID
		{
			get
			{
				return "STR_CARINSKI_LIST";
			}
		}

		public void Execude()
		{
			FrmCustomList frm = new FrmCustomList();
			frm.Show();
		}

		public Image Icon
		{
			get
			{
				return this.m_Icon;
			}
		}

		private string m_Text = string.Empty;
		public string Text
		{
			get
			{
				return this.m_Text;
			}
			set
			{
				this.m_Text = value;
			}
		}

		#endregion // IValueObject Members

	}

}
