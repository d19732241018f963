namespace Accounting
{
	/// <summary>
	/// Summary description for NewProizvodEventHandler.
	/// </summary>
	public delegate void NewProizvodEventHandler(object sender, NewProizvodEventArgs arg);
}
