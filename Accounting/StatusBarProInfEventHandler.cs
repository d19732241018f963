namespace Accounting
{
	/// <summary>
	/// Summary description for StatusBarProInfEventHandler.
	/// </summary>
	public delegate void StatusBarProInfEventHandler(object sender, StatusBarProInfEventArgs arg);
}
