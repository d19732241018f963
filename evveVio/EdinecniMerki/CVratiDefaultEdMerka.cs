using Accounting;

namespace evveVio.EdinecniMerki
{
	/// <summary>
	/// The unit of measure a new product starts with.
	/// </summary>
	public class CVratiDefaultEdMerka
	{
		/// <summary>
		/// The first active (Aktivna = D) unit by code; null when none is active.
		/// </summary>
		public CEdmerka FindAktivnaEdMerka()
		{
			CColEdmerka merki = new CColEdmerka();
			merki.Initialize();
			foreach (CEdmerka edmerka in merki)
			{
				if (edmerka.Aktivna == "D")
					return edmerka;
			}
			return null;
		}
	}
}
