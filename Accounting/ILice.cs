namespace Accounting
{
	/// <summary>
	/// A person who works with the program (tblLice); Aktivno is "D" for the one active person.
	/// </summary>
	public interface ILice
	{
		string Lice{get; set;}
		string LiceIme{get; set;}
		string Operator{get; set;}
		string SifraFiskalen{get; set;}
		string OperatorskoMesto{get; set;}
		string Aktivno{get; set;}
		bool New();
		bool Save();
	}

	public interface IDBLice
	{
		bool SaveLice(ILice Lice);
	}
}
