using System;

namespace Accounting
{
	/// <summary>
	/// Summary description for CloseFrmeventArgs.
	/// </summary>
	public class CloseFrmeventArgs : System.EventArgs
	{
		/// <summary>
		/// Carries no data; raising the event alone tells the host form to close.
		/// </summary>
		public CloseFrmeventArgs()
		{
		}
	}
}
