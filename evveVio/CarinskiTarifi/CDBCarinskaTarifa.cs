/*
 * Stores tariff entries in table tblCarinskiTarifi and reads them back, through the connection
 * m_conn inherited from CSQLConnection, which none of these methods open or close. Save inserts a
 * row, Update and Delete find rows by tariff code, and GetCarinskiTarifi loads every row into
 * CCarinskaTarifa objects. Each method builds its own SqlCommand, binds values as parameters, then
 * detaches and disposes the command in finally, so the shared connection outlives each call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using evveVio.SQLConnection;

namespace evveVio.CarinskiTarifi
{
	public class CDBCarinskaTarifa : CSQLConnection
	{
		public CDBCarinskaTarifa()
		{
		}
		
		public void Save(CCarinskaTarifa carinskaTarifa)
		{
			string sql = "INSERT INTO tblCarinskiTarifi (CarinskaTarifa,CarinskaTarifaIme,Procent) VALUES (@Tarifa,@Ime,@Procent) ";
																																					
			SqlCommand cmd = new SqlCommand(sql, m_conn);
			try
			{
				cmd.Parameters.Add("@Tarifa",SqlDbType.NChar).Value				= carinskaTarifa.Tarifa;
				cmd.Parameters.Add("@Ime",SqlDbType.NVarChar).Value				= carinskaTarifa.Ime;
				cmd.Parameters.Add("@Procent",SqlDbType.Float).Value			= carinskaTarifa.Procent;
				
				cmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				cmd.Connection=null;
				cmd.Dispose();
				cmd=null;
			}
		}

		/// <summary>
		/// The old entry supplies the key for WHERE, so the code itself can be changed; every row
		/// whose code equals the old one gets the same three new values.
		/// </summary>
		public void Update(CCarinskaTarifa carinskaTarifa,CCarinskaTarifa oldCrinskaTarifa)
		{
			string sql = "UPDATE  tblCarinskiTarifi SET "+
						" CarinskaTarifa=@Tarifa, CarinskaTarifaIme=@Ime, "+
						" Procent=@Procent WHERE CarinskaTarifa=@OldTarifa ";
																																					
			SqlCommand cmd = new SqlCommand(sql, m_conn);
			try
			{
				cmd.Parameters.Add("@Tarifa",SqlDbType.NChar).Value				= carinskaTarifa.Tarifa;
				cmd.Parameters.Add("@Ime",SqlDbType.NVarChar).Value				= carinskaTarifa.Ime;
				cmd.Parameters.Add("@Procent",SqlDbType.Float).Value			= carinskaTarifa.Procent;
				cmd.Parameters.Add("@OldTarifa",SqlDbType.NChar).Value			= oldCrinskaTarifa.Tarifa;
				
				cmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				cmd.Connection=null;
				cmd.Dispose();
				cmd=null;
			}
		}

		/// <summary>
		/// Removes every row whose code matches the given entry's code, not just a single row.
		/// </summary>
		public void Delete(CCarinskaTarifa crinskaTarifa)
		{
			string sql = "DELETE  tblCarinskiTarifi WHERE CarinskaTarifa=@OldTarifa ";
																															
			SqlCommand cmd = new SqlCommand(sql, m_conn);
			try
			{
				cmd.Parameters.Add("@OldTarifa",SqlDbType.NChar).Value			= crinskaTarifa.Tarifa;
				
				cmd.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				cmd.Connection=null;
				cmd.Dispose();
				cmd=null;
			}
		}
	
		/// <summary>
		/// Returns an empty list, not null, when the table has no rows; a column that is NULL keeps
		/// the constructor defaults of an empty string or 0.
		/// </summary>
		public ArrayList GetCarinskiTarifi()
		{
			ArrayList carinskiTarifi = null;

			string sql = "Select CarinskaTarifa,CarinskaTarifaIme,Procent FROM tblCarinskiTarifi ";
			
			SqlCommand cmd = new SqlCommand(sql, m_conn);
			SqlDataReader reader = null;
			try
			{
				reader = cmd.ExecuteReader();
				if( reader != null && reader.HasRows)
				{
					carinskiTarifi = new ArrayList();
					while( reader.Read() )
					{
						CCarinskaTarifa carTarifa = new CCarinskaTarifa();
						if( !reader.IsDBNull(0) )
							carTarifa.Tarifa	= reader.GetString(0);
						if( !reader.IsDBNull(1) )
							carTarifa.Ime = reader.GetString(1);
						if( !reader.IsDBNull(2) )
						{
							// Procent is read through its text form and parsed with the current
							// thread's number format, so the column need not hold a float; e.g.
							// 5.5 printed and parsed under the same culture gives 5.5f.
							carTarifa.Procent = float.Parse(reader.GetValue(2).ToString(),System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat);

						}
						carinskiTarifi.Add(carTarifa);
					}
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				if( reader != null )
					reader.Close();
				reader=null;
				cmd.Connection=null;
				cmd.Dispose();
				cmd=null;
				if(carinskiTarifi==null)
					carinskiTarifi = new ArrayList();
			}

			return carinskiTarifi;
		}
	}
}
