using System.Collections;
using System.Data.SqlClient;

namespace Accounting
{
	/// <summary>
	/// The persons of tblLice, ordered by code.
	/// </summary>
	public class CColLice : evveVio.SQLConnection.CSQLConnection, IEnumerable
	{
		ArrayList m_ALLice = new ArrayList();

		/// <summary>
		/// Replaces the held list with a fresh database load.
		/// </summary>
		public void Initialize()
		{
			m_ALLice = new ArrayList();
			SqlCommand comSel = new SqlCommand("SELECT Lice, LiceIme, Operator, SifFisk, OperMesto, Aktivna FROM tblLice ORDER BY Lice", m_conn);
			using (SqlDataReader SQLRead = comSel.ExecuteReader())
			{
				while (SQLRead.Read())
				{
					CLice lice = new CLice();
					lice.Lice = SQLRead["Lice"].ToString().Trim();
					lice.LiceIme = SQLRead["LiceIme"].ToString().Trim();
					lice.Operator = SQLRead["Operator"].ToString().Trim();
					lice.SifraFiskalen = SQLRead["SifFisk"].ToString().Trim();
					lice.OperatorskoMesto = SQLRead["OperMesto"].ToString().Trim();
					lice.Aktivno = SQLRead["Aktivna"].ToString().Trim();
					m_ALLice.Add(lice);
				}
			}
		}

		/// <summary>
		/// The person with the code; when none has it, a new CLice with Lice "", never null.
		/// </summary>
		public CLice FindLice(string sLice)
		{
			foreach (CLice lice in m_ALLice)
			{
				if (lice.Lice == sLice)
					return lice;
			}
			return new CLice();
		}

		public IEnumerator GetEnumerator()
		{
			return m_ALLice.GetEnumerator();
		}
	}
}
