using System;
using System.Windows.Forms;

using ZalmeDor.IServices;
using ZalmeDor.Services;
using ZalmeDor.LicenseManager;

namespace MenuCommandApp
{
	static class Program
	{
		/// <summary>
		/// Without a licence the program runs as its demo version. The menu is read from tblMeni
		/// before the window loads, since Load measures it.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			FrmMainStrip frm = new FrmMainStrip(!LicenseCheker.IsLicensed());
			IMenuService menuService = (IMenuService)oXServices.Services.GetService(typeof(IMenuService));
			menuService.BuildMenu(frm.MainMenu);
			Application.Run(frm);
		}
	}
}
