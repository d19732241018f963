namespace Accounting
{
	/// <summary>
	/// A person of tblLice. Every text starts empty, never null; a new person is not active.
	/// </summary>
	public class CLice : ILice
	{
		public string Lice { get; set; }
		public string LiceIme { get; set; }
		public string Operator { get; set; }
		public string SifraFiskalen { get; set; }
		public string OperatorskoMesto { get; set; }
		public string Aktivno { get; set; }

		public CLice()
		{
			New();
		}

		public bool New()
		{
			Lice = LiceIme = Operator = SifraFiskalen = OperatorskoMesto = "";
			Aktivno = "N";
			return true;
		}

		/// <summary>
		/// Saving an active person leaves every other person inactive (CDBLice.SaveLice).
		/// </summary>
		public bool Save()
		{
			return new CDBLice().SaveLice(this);
		}
	}
}
