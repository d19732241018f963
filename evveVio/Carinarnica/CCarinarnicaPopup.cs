/*
 * Popup form that creates a CarinarnicaList and registers it with the base form through
 * AddPopupList.
 */
using System.Windows.Forms;

using evveVio.Controls;
using evveVio.Controls.Popup;
using evveVio.Base;

namespace evveVio.Carinarnica
{
	public class CCarinarnicaPopup : CBasePopupForm
	{

		private CarinarnicaList m_CarinarnicaList;

		public CCarinarnicaPopup():base()
		{
			m_CarinarnicaList = new CarinarnicaList();

			this.AddPopupList(m_CarinarnicaList);

		}
	}
}
