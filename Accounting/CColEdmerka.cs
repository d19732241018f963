using System.Collections;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace Accounting
{
	/// <summary>
	/// The units of measure of tblEdmerka, ordered by code.
	/// </summary>
	public class CColEdmerka : CSQLConnection, IEnumerable
	{
		ArrayList m_ALEdmerka = new ArrayList();

		public void Initialize()
		{
			m_ALEdmerka = new ArrayList();
			SqlCommand cmd = new SqlCommand("SELECT * FROM tblEdmerka ORDER BY Edmerka", m_conn);
			using (SqlDataReader rs = cmd.ExecuteReader())
			{
				while (rs.Read())
				{
					CEdmerka edmerka = new CEdmerka();
					edmerka.Edmerka = rs["Edmerka"].ToString().Trim();
					edmerka.EdmerkaIme = rs["EdmerkaIme"].ToString().Trim();
					edmerka.Aktivna = rs["Aktivna"].ToString().Trim();
					m_ALEdmerka.Add(edmerka);
				}
			}
		}

		/// <summary>
		/// The unit of the code; a new CEdmerka (empty code) when none has it.
		/// </summary>
		public CEdmerka FindEdmerka(string sEdmerka)
		{
			foreach (CEdmerka edmerka in m_ALEdmerka)
			{
				if (edmerka.Edmerka == sEdmerka.Trim())
					return edmerka;
			}
			return new CEdmerka();
		}

		public IEnumerator GetEnumerator()
		{
			return m_ALEdmerka.GetEnumerator();
		}
	}
}
