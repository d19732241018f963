namespace Accounting
{
	/// <summary>
	/// Summary description for IDBKomintent.
	/// </summary>
	public interface IDBKomintent
	{
		bool SaveKomintent(IKomintent Komintent);
		bool InsertKomintent(CColKomintent collKomintent);
	}
}
