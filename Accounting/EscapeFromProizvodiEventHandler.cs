namespace Accounting
{
	/// <summary>
	/// Summary description for EscapeFromProizvodiEventHandler.
	/// </summary>
	public delegate void EscapeFromProizvodiEventHandler(object sender, EscapeFromProizvodiEventArgs arg);
}
