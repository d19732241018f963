namespace Accounting
{
	/// <summary>
	/// A VAT rate. Every text starts empty, never null.
	/// </summary>
	public class CTarifa : ITarifa
	{
		public string Tarifa { get; set; } = string.Empty;
		public string TarifaIme { get; set; } = string.Empty;
		public float Procent { get; set; }
		public string Aktivna { get; set; } = string.Empty;

		public bool New()
		{
			Tarifa = "";
			TarifaIme = "";
			Procent = 0;
			Aktivna = "";
			return true;
		}

		/// <summary>
		/// Inserts or updates the rate by its code; false after an error already shown to the user.
		/// </summary>
		public bool Save()
		{
			return new CDBTarifa().SaveTarifa(this);
		}
	}
}
