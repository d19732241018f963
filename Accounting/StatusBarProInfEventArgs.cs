using System;

namespace Accounting
{
	/// <summary>
	/// Summary description for StatusBarProInfEventArgs.
	/// </summary>
	public class StatusBarProInfEventArgs : System.EventArgs
	{
		/// <summary>
		/// Text shown in the host window's status bar when the edit control changes.
		/// </summary>
		private string m_informacija;//Prenesuvanje informacija za statusbarot pri promena na edicionata kontrola

		public StatusBarProInfEventArgs(string informacija)
		{
			m_informacija = informacija;
		}
		/// <summary>
		/// Read-only, so a handler cannot change the hint before it is displayed.
		/// </summary>
		public string Informacija{

			get{
				return m_informacija;
			}
		}
	}
}
