/*
 * Defines the product fields that SaveProizvod reads, together with the New, Save, Edit and Cancel
 * operations that CProizvod implements.
 */
namespace Accounting
{
	/// <summary>
	/// Summary description for IProizvod.
	/// </summary>
	public interface IProizvod
	{
		string ProizvodSifra{get; set;}
		string ProizvodBarkod{get; set;}
		string ProizvodIme{get; set;}
		CEdmerka Edmerka{get; set;}
		CTarifa Tarifa{get; set;}
		bool PlatenDanok { get; set; }
		float ProdaznaCena{get; set;}
		bool AvtomatskaKolicina{get; set;}
		bool New();
		bool Save();
		bool Edit();
		bool Cancel();
	}
}
