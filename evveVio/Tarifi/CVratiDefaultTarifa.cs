using Accounting;

namespace evveVio.Tarifi
{
	/// <summary>
	/// The VAT rate a new product starts with.
	/// </summary>
	public class CVratiDefaultTarifa
	{
		/// <summary>
		/// The first active (Aktivna = D) rate by code; null when none is active.
		/// </summary>
		public CTarifa FindAktivnaTarifa()
		{
			CColTarifa tarifi = new CColTarifa();
			tarifi.Initialize();
			foreach (CTarifa tarifa in tarifi)
			{
				if (tarifa.Aktivna == "D")
					return tarifa;
			}
			return null;
		}
	}
}
