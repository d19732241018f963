namespace Accounting
{
	/// <summary>
	/// Summary description for IDBProizvod.
	/// </summary>
	public interface IDBProizvod
	{
		//Proizvod
		bool SaveProizvod(IProizvod Proizvod);
	}
}
