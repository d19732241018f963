using System;
using System.Collections;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace Accounting
{
	/// <summary>
	/// The VAT rates of tblTarifa, ordered by code.
	/// </summary>
	public class CColTarifa : CSQLConnection, IEnumerable
	{
		ArrayList m_ALTarifa = new ArrayList();

		public void Initialize()
		{
			m_ALTarifa = new ArrayList();
			SqlCommand cmd = new SqlCommand("SELECT * FROM tblTarifa ORDER BY Tarifa", m_conn);
			using (SqlDataReader rs = cmd.ExecuteReader())
			{
				while (rs.Read())
				{
					CTarifa tarifa = new CTarifa();
					tarifa.Tarifa = rs["Tarifa"].ToString().Trim();
					tarifa.TarifaIme = rs["TarifaIme"].ToString().Trim();
					tarifa.Procent = rs["Procent"] is DBNull ? 0 : Convert.ToSingle(rs["Procent"]);
					tarifa.Aktivna = rs["Aktivna"].ToString().Trim();
					m_ALTarifa.Add(tarifa);
				}
			}
		}

		/// <summary>
		/// The rate of the code, both sides trimmed: pnlTarifa and pnlProizvod ask with the code as
		/// typed. A new CTarifa (empty code) when none has it.
		/// </summary>
		public CTarifa FindTarifa(string sTarifa)
		{
			foreach (CTarifa tarifa in m_ALTarifa)
			{
				if (tarifa.Tarifa == sTarifa.Trim())
					return tarifa;
			}
			return new CTarifa();
		}

		public IEnumerator GetEnumerator()
		{
			return m_ALTarifa.GetEnumerator();
		}
	}
}
