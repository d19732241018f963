namespace Accounting
{
	/// <summary>
	/// Summary description for CloseFrmeventHandler.
	/// </summary>
	public delegate void CloseFrmeventHandler(object sender, CloseFrmeventArgs arg);
}
