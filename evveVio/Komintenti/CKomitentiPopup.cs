using System.Windows.Forms;
using evveVio.Base;
using evveVio.Controls.Popup;

namespace evveVio.Komintenti
{
	/// <summary>
	/// Summary description for KomitentiPopup.
	/// </summary>
	public class CKomitentiPopup : CBasePopupForm
	{
		public CKomitentiPopup()
		{
			// The popup hosts one partner list, which it uses for picking.
			this.AddPopupList(new CKomitentiList());
		}
	}
}
