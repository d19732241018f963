using evveVio.Controls.Popup;

namespace LonIzleznaFaktura
{
	/// <summary>
	/// Picks an issued outgoing invoice; accepting gives its number (Broj).
	/// </summary>
	public class FakturaPopup : CBasePopupForm
	{
		public FakturaPopup()
		{
			// Each popup owns a new list control that loads its own invoice data.
			this.AddPopupList(new FakturaPopupList());
			this.FormSize = new System.Drawing.Size(600, 300);
		}
	}
}
