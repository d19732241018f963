using evveVio.Controls.Popup;

namespace evveVio.VleznaFaktura
{
	/// <summary>
	/// Summary description for FakturaPopup.
	/// </summary>
	public class FakturaPopup:CBasePopupForm
	{
		public FakturaPopup()
		{
			// Each popup owns a new list control that loads its own invoice data.
			this.AddPopupList(new FakturaPopupList());
		}
	}
}
