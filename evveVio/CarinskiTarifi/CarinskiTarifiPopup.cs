using evveVio.Controls.Popup;

namespace evveVio.CarinskiTarifi
{
	/// <summary>
	/// Tariff picker: Accept hands back the chosen CCarinskaTarifa.
	/// </summary>
	public class CarinskiTarifiPopup : CBasePopupForm
	{

		private ListCarinskiTarifi m_ListCarinskiTarifi;

		public CarinskiTarifiPopup():base()
		{
			m_ListCarinskiTarifi = new ListCarinskiTarifi();

			this.AddPopupList(m_ListCarinskiTarifi);

		}
	}
}
