using System;

namespace Accounting
{
	/// <summary>
	/// Raised by pnlKomintent (with a null argument) to close its host form.
	/// </summary>
	public delegate void CloseFrmKomEventHandler(object sender, CloseFrmKomEventArgs arg);

	public class CloseFrmKomEventArgs : EventArgs
	{
	}

	public delegate void StatusBarKomitentInfEventHandler(object sender, StatusBarKomitentInfEventArgs arg);

	/// <summary>
	/// The hint the host form shows in its status bar.
	/// </summary>
	public class StatusBarKomitentInfEventArgs : EventArgs
	{
		private string m_informacija;

		public StatusBarKomitentInfEventArgs(string informacija)
		{
			m_informacija = informacija;
		}

		public string Informacija
		{
			get{ return m_informacija;}
		}
	}
}
