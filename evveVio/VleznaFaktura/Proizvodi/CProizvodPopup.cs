using System.Drawing;
using System.Windows.Forms;

using evveVio.Controls.Popup;

using evveVio.Base;
using evveVio.Controls;

namespace evveVio.VleznaFaktura.Proizvodi
{
	/// <summary>
	/// Summary description for CProizvodPopup.
	/// </summary>
	public class CProizvodPopup : CBasePopupForm
	{
		private ucProizvodList m_ProizvodiList = null;
		public CProizvodPopup()
		{
			// The list is only built at run time, so the designer does not create it. DesignMode is
			// not yet set in a constructor, so the designer is told by the usage mode.
			if ( System.ComponentModel.LicenseManager.UsageMode != System.ComponentModel.LicenseUsageMode.Designtime )
			{
				m_ProizvodiList = new ucProizvodList();
				this.AddPopupList(m_ProizvodiList);
				// Overrides the base popup size with 450 by 350 for the product list.
				m_FormSize = new Size(450,350);
			}
		}

		protected override void Dispose( bool disposing )
		{
			base.Dispose (disposing);
		}
	}
}
