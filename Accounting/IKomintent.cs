namespace Accounting
{
	/// <summary>
	/// A business partner as the entry panel and the save code see it.
	/// </summary>
	public interface IKomintent
	{
		string Firma{get; set;}
		string Ime{get; set;}
		string Adresa{get; set;}
		string Oznaka{get; set;}
		string Mesto{get; set;}
		string PostenskiBroj{get; set;}
		string ZiroSmetka{get; set;}
		string DeponentnaBanka{get; set;}
		string Telefon{get; set;}
		string Telefax{get; set;}
		string Kontakt{get; set;}
		string Distributer{get; set;}
		bool OdZemjata{get; set;}
		/// <summary>
		/// Clears the partner; returns true.
		/// </summary>
		bool New();
		/// <summary>
		/// Writes the partner, inserting or updating by Firma; false when it was not written.
		/// </summary>
		bool Save();
	}
}
