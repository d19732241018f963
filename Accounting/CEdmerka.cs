namespace Accounting
{
	/// <summary>
	/// A unit of measure (tblEdmerka). Every text starts empty, never null.
	/// </summary>
	public class CEdmerka
	{
		public string Edmerka { get; set; } = string.Empty;
		public string EdmerkaIme { get; set; } = string.Empty;
		public string Aktivna { get; set; } = string.Empty;
	}
}
