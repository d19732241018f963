/*
 * Hosts a single CGrupaList built in the constructor; DSFakturaStavka only passes the dataset on
 * to that list, and must be set before the list is initialized.
 */
using System.Data;
using System.Windows.Forms;

using evveVio.Controls;
using evveVio.Controls.Popup;
using evveVio.Base;

namespace evveVio.VleznaFaktura.Grupi
{
	/// <summary>
	/// Summary description for CGrupaPopup.
	/// </summary>
	public class CGrupaPopup : CBasePopupForm
	{
		private CGrupaList m_GrupaList = null;
		public CGrupaPopup()
		{
			m_GrupaList = new CGrupaList();
			this.AddPopupList(this.m_GrupaList);
		}
		public VleznaFaktura.DataSet.FakturaStavka DSFakturaStavka
		{
			set
			{
				this.m_GrupaList.DSFakturaStavka = value;
			}
		}
	}
}
