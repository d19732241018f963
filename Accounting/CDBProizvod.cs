/*
 * Writes product records to tblProizvod over the m_conn connection inherited from CSQLConnection.
 * SaveProizvod looks up one product by ProizvodSifra, then updates the matching row or inserts a
 * new one. It reuses one command object, so the code parameter added for the lookup also serves
 * the write. InsertProizvod walks a collection inside one transaction and inserts only codes not
 * yet in the table. Both methods show errors in a message box instead of throwing them.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using evveVio.SQLConnection;
using Accounting;

namespace Accounting
{
	/// <summary>
	/// Summary description for CDBProizvod.
	/// </summary>
	public class CDBProizvod:CSQLConnection, IDBProizvod, System.IDisposable
	{
		
		public CDBProizvod()
		{
		}
		/// <summary>
		/// Returns true unless an exception reaches the outer catch; a failed commit is shown but
		/// still leaves the result true.
		/// </summary>
		public bool SaveProizvod(IProizvod Proizvod)
		{
			bool saved = true;
			try
			{
				SqlCommand cmd = new  SqlCommand();
				cmd.Connection = m_conn;
				cmd.CommandText = "SELECT * FROM tblProizvod WHERE ProizvodSifra = @ProizvodSifra ";
				// The same cmd and its parameter list are reused for the UPDATE or INSERT below,
				// so this @ProizvodSifra is added once and serves both; a null code becomes an
				// empty string.
				cmd.Parameters.AddWithValue("@ProizvodSifra", Proizvod.ProizvodSifra ?? string.Empty);
				SqlDataReader rs;
				rs = cmd.ExecuteReader();
				string platenDanok;
				string avtomatskaKolicina;

				if(rs.HasRows)
				{
					// The reader is closed before the next command on this connection, since a
					// SqlConnection without multiple active result sets rejects new commands while
					// a reader is open.
					rs.Close();
					// Both flags go into the SQL text only as the fixed literals '1' or '0', e.g.
					// PlatenDanok true and AvtomatskaKolicina false give Platendanok = '1',
					// InkrementSoBarkod = '0'.
					platenDanok = "1";
					if(Proizvod.PlatenDanok == false)
					{
						platenDanok = "0";
					}
					avtomatskaKolicina = "1";
					if(Proizvod.AvtomatskaKolicina == false)
					{
						avtomatskaKolicina = "0";
					}

					cmd.CommandText = "UPDATE tblProizvod SET ProizvodBarkod = @ProizvodBarkod, ProizvodIme = @ProizvodIme" + 
						",Edmerka = @Edmerka,  Tarifa = @Tarifa" + 
						", ProdaznaCena = @ProdaznaCena, Platendanok = '" + platenDanok +  "', InkrementSoBarkod = '" + avtomatskaKolicina + 
						"'  WHERE ProizvodSifra = @ProizvodSifra ";
					cmd.Parameters.AddWithValue("@ProizvodBarkod", Proizvod.ProizvodBarkod ?? string.Empty);
					cmd.Parameters.AddWithValue("@ProizvodIme", Proizvod.ProizvodIme ?? string.Empty);
					cmd.Parameters.AddWithValue("@Edmerka", Proizvod.Edmerka.Edmerka ?? string.Empty);
					cmd.Parameters.AddWithValue("@Tarifa", Proizvod.Tarifa.Tarifa ?? string.Empty);
					cmd.Parameters.Add("@ProdaznaCena", SqlDbType.Float).Value = Proizvod.ProdaznaCena;
					cmd.ExecuteNonQuery();	
		
				}
				else
				{
					rs.Close();
					platenDanok = "1";
					if(Proizvod.PlatenDanok == false)
					{
						platenDanok = "0";
					}
					avtomatskaKolicina = "1";
					if(Proizvod.AvtomatskaKolicina == false)
					{
						avtomatskaKolicina = "0";
					}

					cmd.CommandText = "INSERT INTO tblProizvod (ProizvodSifra, ProizvodBarkod, ProizvodIme, Edmerka, Tarifa, ProdaznaCena,PlatenDanok, InkrementSoBarkod) VALUES (" + 
						"@ProizvodSifra, @ProizvodBarkod, @ProizvodIme,  @Edmerka" + 
						", @Tarifa, @ProdaznaCena,  '" + platenDanok + "', '" + avtomatskaKolicina + "') ";
					cmd.Parameters.AddWithValue("@ProizvodBarkod", Proizvod.ProizvodBarkod ?? string.Empty);
					cmd.Parameters.AddWithValue("@ProizvodIme", Proizvod.ProizvodIme ?? string.Empty);
					cmd.Parameters.AddWithValue("@Edmerka", Proizvod.Edmerka.Edmerka ?? string.Empty);
					cmd.Parameters.AddWithValue("@Tarifa", Proizvod.Tarifa.Tarifa ?? string.Empty);
					cmd.Parameters.Add("@ProdaznaCena", SqlDbType.Float).Value = Proizvod.ProdaznaCena;
					cmd.ExecuteNonQuery();				
				}
				SqlTransaction trn = m_conn.BeginTransaction();
				cmd.Transaction = trn;
				try
				{
					trn.Commit();
				}
				catch(Exception ex)
				{
					trn.Rollback();
					MessageBox.Show(ex.Message.ToString());
				}
				trn = null;
			}
			catch(Exception ex)
			{
				MessageBox.Show( ex.Message.ToString());
				saved = false;
			}
			return saved;
		}
		/// <summary>
		/// All rows go in one transaction on m_conn; a code already in the table keeps its row
		/// unchanged, so this method never updates.
		/// </summary>
		public void InsertProizvod(CCollProizvod collProizvod)
		{			
			SqlTransaction trn = null;
			try
			{
                trn = m_conn.BeginTransaction();
                SqlCommand cmd;
				string platenDanok;
				string avtomatskaKolicina;
				foreach(CProizvod Proizvod in collProizvod)
				{
					// Each product gets a fresh command enlisted in trn, because SqlClient rejects
					// commands on a connection with a pending transaction unless they carry it.
					cmd = new SqlCommand();
					cmd.Connection = m_conn;
					cmd.Transaction = trn;
					platenDanok = "1";
					if(Proizvod.PlatenDanok == false)
					{
						platenDanok = "0";
					}

					avtomatskaKolicina = "1";
					if(Proizvod.AvtomatskaKolicina == false)
					{
						avtomatskaKolicina = "0";
					}

					// The count check runs inside the same transaction, so a repeated code is
					// inserted once: for codes A, B, A, the third statement finds a count of 1 and
					// does nothing.
					cmd.CommandText = "if  (SELECT count (tblProizvod.ProizvodSifra) FROM tblProizvod WHERE tblProizvod.ProizvodSifra=@ProizvodSifra) = 0 INSERT INTO tblProizvod (ProizvodSifra, ProizvodBarkod, ProizvodIme, Edmerka, Tarifa, ProdaznaCena, PlatenDanok, InkrementSoBarkod) VALUES (" + 
						"@ProizvodSifra, @ProizvodBarkod, @ProizvodIme, @EdMerka, @Tarifa, @ProdaznaCena, '" + 
						platenDanok + "', '" + avtomatskaKolicina + "') ";
					cmd.Parameters.AddWithValue("@ProizvodSifra", Proizvod.ProizvodSifra ?? string.Empty);
					cmd.Parameters.AddWithValue("@ProizvodBarkod", Proizvod.ProizvodBarkod ?? string.Empty);
					cmd.Parameters.AddWithValue("@ProizvodIme", Proizvod.ProizvodIme ?? string.Empty);
					// Unit and tariff are sent as NChar parameters, without the empty-string
					// substitution used for the other text values.
					cmd.Parameters.Add("@EdMerka", SqlDbType.NChar).Value = Proizvod.Edmerka.Edmerka;
					cmd.Parameters.Add("@Tarifa", SqlDbType.NChar).Value = Proizvod.Tarifa.Tarifa;
					cmd.Parameters.Add("@ProdaznaCena", SqlDbType.Float).Value = Proizvod.ProdaznaCena;
					cmd.ExecuteNonQuery();
				}
				try
				{
					trn.Commit();
				}
				catch(Exception ex)
				{
					// A failed commit is rolled back and shown; the caller gets no signal, since
					// the method returns nothing.
					trn.Rollback();
					MessageBox.Show(ex.Message.ToString());
				}
				trn = null;
			}
			catch(Exception ex)
			{
				// Errors during the loop are shown but not rethrown; the batch is rolled back, so no
				// transaction stays open on the shared connection.
				if(trn != null && trn.Connection != null)
					trn.Rollback();
				MessageBox.Show(ex.ToString());
			}
		}

		#region IDisposable Members

		public void Dispose()
		{
		}
		#endregion
	}
}
