namespace Accounting
{
	/// <summary>
	/// A VAT rate (tblTarifa): code, description, percent and the D/N active flag.
	/// </summary>
	public interface ITarifa
	{
		string Tarifa{get; set;}
		string TarifaIme{get; set;}
		float Procent{get; set;}
		string Aktivna{get; set;}
		bool New();
		bool Save();
	}
}
