namespace Accounting
{
	/// <summary>
	/// Summary description for SelectFromAllProizvodiEventHandler.
	/// </summary>
	public delegate void SelectFromAllProizvodiEventHandler(object sender, SelectFromAllProizvodiEventArgs arg);
}
