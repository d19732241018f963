using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using evveVio.SQLConnection;

namespace Accounting
{
	/// <summary>
	/// Reads partners from tblKomintent into CKomintent objects; each call replaces GetKomintenti.
	/// </summary>
	public class CDBCColKomintent : CSQLConnection
	{
		private ArrayList m_Komintenti = new ArrayList();

		public ArrayList GetKomintenti
		{
			get{ return m_Komintenti;}
		}

		public void RefreshDBColl()
		{
			Load(m_conn, "SELECT * FROM tblKomintent ORDER BY Firma", null);
		}

		public void RefreshDBColl(string connectionString)
		{
			using (SqlConnection conn = new SqlConnection(connectionString))
			{
				conn.Open();
				Load(conn, "SELECT * FROM tblKomintent ORDER BY Firma", null);
			}
		}

		/// <summary>
		/// Partners whose name holds the text, in any case.
		/// </summary>
		public void FindPoIme(string poznaci)
		{
			Load(m_conn, "SELECT * FROM tblKomintent WHERE Ime LIKE @Filter ORDER BY Firma", "%" + poznaci + "%");
		}

		/// <summary>
		/// Partners whose code starts with the text.
		/// </summary>
		public void FindPoSifra(string poznaci)
		{
			Load(m_conn, "SELECT * FROM tblKomintent WHERE Firma LIKE @Filter ORDER BY Firma", poznaci + "%");
		}

		/// <summary>
		/// The next free code: the highest numeric code plus one, five digits; "" when no code is numeric.
		/// </summary>
		public string FindLast()
		{
			Load(m_conn, "SELECT * FROM tblKomintent", null);
			long max = 0, sifra;
			foreach (CKomintent komintent in m_Komintenti)
			{
				if (long.TryParse(komintent.Firma, out sifra) && sifra > max)
					max = sifra;
			}
			return max == 0 ? "" : (max + 1).ToString("00000");
		}

		private void Load(SqlConnection conn, string sql, string filter)
		{
			m_Komintenti = new ArrayList();
			SqlCommand cmd = new SqlCommand(sql, conn);
			if (filter != null)
				cmd.Parameters.AddWithValue("@Filter", filter);
			using (SqlDataReader reader = cmd.ExecuteReader())
			{
				while (reader.Read())
				{
					m_Komintenti.Add(Read(reader));
				}
			}
		}

		/// <summary>
		/// The partner of the current row of a tblKomintent reader.
		/// </summary>
		internal static CKomintent Read(IDataRecord reader)
		{
			CKomintent komintent = new CKomintent();
			komintent.Firma = reader["Firma"].ToString().Trim();
			komintent.Ime = reader["Ime"].ToString().Trim();
			komintent.Adresa = reader["Adresa"].ToString().Trim();
			komintent.Oznaka = reader["Oznaka"].ToString().Trim();
			komintent.Mesto = reader["Mesto"].ToString().Trim();
			komintent.PostenskiBroj = reader["PostenskiBroj"].ToString().Trim();
			komintent.ZiroSmetka = reader["ZiroSmetka"].ToString().Trim();
			komintent.DeponentnaBanka = reader["DeponentnaBanka"].ToString().Trim();
			komintent.Telefon = reader["Telefon"].ToString().Trim();
			komintent.Telefax = reader["Telefax"].ToString().Trim();
			komintent.Kontakt = reader["Kontakt"].ToString().Trim();
			komintent.Distributer = reader["Distributer"].ToString().Trim();
			komintent.OdZemjata = reader["OdZemjata"].ToString().Trim() == "1";
			return komintent;
		}
	}
}
