using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace Accounting
{
	/// <summary>
	/// Products of ViewProizvodTarifa (tblProizvod with the percent of its VAT rate). The searches
	/// replace the held list; Initialize loads every product again.
	/// </summary>
	public class CCollProizvod : CSQLConnection, IEnumerable
	{
		ArrayList m_ALProizvod = new ArrayList();

		public void Initialize()
		{
			m_ALProizvod = Read("SELECT * FROM ViewProizvodTarifa ORDER BY ProizvodSifra", "");
		}

		/// <summary>
		/// Keeps the products whose code starts with the text; true when there is at least one.
		/// </summary>
		public bool FindProizvodPoSifra(string poznaci)
		{
			m_ALProizvod = Read("SELECT * FROM ViewProizvodTarifa WHERE ProizvodSifra LIKE @Filter + '%' ORDER BY ProizvodSifra", poznaci);
			return m_ALProizvod.Count != 0;
		}

		/// <summary>
		/// Keeps the products whose name starts with the text.
		/// </summary>
		public void FindProizvodPoIme(string poznaci)
		{
			m_ALProizvod = Read("SELECT * FROM ViewProizvodTarifa WHERE ProizvodIme LIKE @Filter + '%' ORDER BY ProizvodIme", poznaci);
		}

		/// <summary>
		/// The product of the code (trimmed) from the table; a new CProizvod (empty code) when none
		/// has it, null when the table cannot be read.
		/// </summary>
		public CProizvod FindProizvod(string sProizvod)
		{
			try
			{
				ArrayList found = Read("SELECT * FROM ViewProizvodTarifa WHERE ProizvodSifra = @Filter", sProizvod.Trim());
				return found.Count > 0 ? (CProizvod)found[0] : new CProizvod();
			}
			catch (SqlException)
			{
				return null;
			}
		}

		/// <summary>
		/// The code after the highest numeric code of the held list, six digits; empty when it
		/// holds none.
		/// </summary>
		public string FindLastProizvod()
		{
			long last = 0, sifra;
			foreach (CProizvod proizvod in m_ALProizvod)
			{
				if (long.TryParse(proizvod.ProizvodSifra, out sifra) && sifra > last)
					last = sifra;
			}
			return last == 0 ? "" : (last + 1).ToString("000000");
		}

		ArrayList Read(string sql, string filter)
		{
			ArrayList list = new ArrayList();
			SqlCommand cmd = new SqlCommand(sql, m_conn);
			cmd.Parameters.Add("@Filter", SqlDbType.NVarChar).Value = filter;
			using (SqlDataReader rs = cmd.ExecuteReader())
			{
				while (rs.Read())
				{
					CProizvod proizvod = new CProizvod();
					proizvod.ProizvodSifra = rs["ProizvodSifra"].ToString().Trim();
					proizvod.ProizvodBarkod = rs["ProizvodBarkod"].ToString().Trim();
					proizvod.ProizvodIme = rs["ProizvodIme"].ToString().Trim();
					proizvod.Edmerka.Edmerka = rs["Edmerka"].ToString().Trim();
					proizvod.Tarifa.Tarifa = rs["Tarifa"].ToString().Trim();
					proizvod.Tarifa.Procent = Convert.ToSingle(rs["Procent"]);
					proizvod.ProdaznaCena = rs["ProdaznaCena"] is DBNull ? 0 : Convert.ToSingle(rs["ProdaznaCena"]);
					proizvod.PlatenDanok = rs["PlatenDanok"].ToString().Trim() == "1";
					proizvod.AvtomatskaKolicina = rs["InkrementSoBarkod"].ToString().Trim() == "1";
					list.Add(proizvod);
				}
			}
			return list;
		}

		public IEnumerator GetEnumerator()
		{
			return m_ALProizvod.GetEnumerator();
		}
	}
}
