/*
 * Reads and writes configuration entries keyed by ImeID in two tables: tblDefaultKonfiguracija
 * holds the full definition (value, type, length, description and restriction), and
 * tblKonfiguracija holds only overriding values. GetConfig returns the override value combined
 * with the default row's metadata, or the default row alone when no override exists.
 * GetDefaultConfig reads only the default table. SaveConfig writes just the value into the
 * override table, and SaveDefaultConfig writes the whole definition into the default table; both
 * first check whether the key exists to choose between UPDATE and INSERT. Each method fetches the
 * shared SQL connection from the oXServices singleton on every call and fails with an exception if
 * that service is not registered.
 */
using System;
using System.Data;
using System.Data.SqlClient;


using ZalmeDor.Core.Services;
using ZalmeDor.IServices;
using evveVio.Base ;



namespace ZalmeDor.Services.ConfigFunctions
{

	/// <summary>
	/// Summary description for ConfigFunctionService.
	/// </summary>
	public class ConfigFunctionService : AbstractService , evveVio.Base.IConfigFunction
	{

		public ConfigFunctionService()
		{

		}


		/// <summary>
		/// Sets only the initialized flag; this service keeps no other state between calls.
		/// </summary>
		public override void InitializeService()
		{
			base.InitializeService ();
			m_isInitialize = true;
		}

		public evveVio.Base.IConfigObject GetConfig(string ImeID)
		{
			IServices.ISqlConnectionService sqlService = (IServices.ISqlConnectionService )Services.oXServices.Services.GetService( typeof(IServices.ISqlConnectionService));			
			if (sqlService == null)
			{
				throw new System.Exception ( "ISqlConnectionService could not be found!");
			}
			
			// One batch picks the source. If tblKonfiguracija has no row for the key, the default
			// row is returned as is. Otherwise the override's Vrednost is joined with the
			// default's Tip, Dolzina, Opis and Ogranicuvanje. For example, an override of "5" over
			// a default of "3" yields "5" with the default's type and limits. Because of the inner
			// join, an override without a matching default row yields no rows, and the method
			// returns null.
			string sql = "if  (SELECT count (tblKonfiguracija.ImeID)  "
				+ "FROM tblKonfiguracija "
				+ "WHERE tblKonfiguracija.ImeID=@ImeID) = 0 "

				+ "SELECT tblDefaultKonfiguracija.ImeID, tblDefaultKonfiguracija.Vrednost, "
				+ "tblDefaultKonfiguracija.Tip, "
				+ "tblDefaultKonfiguracija.Dolzina, tblDefaultKonfiguracija.Opis, "
				+ "tblDefaultKonfiguracija.Ogranicuvanje "
				+ "FROM tblDefaultKonfiguracija "
				+ "WHERE ImeID=@ImeID "

				+ "else "

				+ "SELECT tblKonfiguracija.ImeID, tblKonfiguracija.Vrednost "
				+ ",tblDefaultKonfiguracija.Tip, "
				+ "tblDefaultKonfiguracija.Dolzina, tblDefaultKonfiguracija.Opis, "
				+ "tblDefaultKonfiguracija.Ogranicuvanje "
				+ "FROM tblDefaultKonfiguracija INNER JOIN "
				+ "tblKonfiguracija ON tblDefaultKonfiguracija.ImeID = tblKonfiguracija.ImeID WHERE tblKonfiguracija.ImeID=@ImeID  "  
				;
			SqlCommand cmd = new SqlCommand(sql, sqlService.SQLConnection);
			// The key is bound as given, without the Trim the save methods apply to it.
			cmd.Parameters.Add( "@ImeID", SqlDbType.NVarChar).Value = ImeID;
				
			evveVio.Base.IConfigObject  ConfigObject = null;
			SqlDataReader sqlReader = cmd.ExecuteReader();
			try
			{
				// Only the first row is read; when no row matches, the method returns null rather
				// than throwing.
				if (sqlReader.HasRows )
				{
					sqlReader.Read();
					ConfigObject = new evveVio.Base.CConfigObject();
					ConfigObject.ImeID = sqlReader["ImeID"].ToString().Trim();
					ConfigObject.Vrednost = sqlReader["Vrednost"].ToString().Trim();
					string ConfigObjectEnumerationFromString = sqlReader["Tip"].ToString().Trim();
					// Tip must hold an exact ConfigObjectEnumeration member name, as written by
					// SaveDefaultConfig; an unknown name or a NULL column (which becomes "") makes
					// Enum.Parse throw.
					ConfigObject.Type = (ConfigObjectEnumeration)System.Enum.Parse(typeof(ConfigObjectEnumeration) ,ConfigObjectEnumerationFromString);
					// Convert.ToInt32 throws on a NULL Dolzina or Ogranicuvanje, so both columns
					// must be filled in the default row.
					ConfigObject.Dolzina = System.Convert.ToInt32(sqlReader["Dolzina"]);
					ConfigObject.Opis = sqlReader["Opis"].ToString().Trim();
					ConfigObject.Ogranicuvanje = System.Convert.ToInt32(sqlReader["Ogranicuvanje"]);
					
				}
				// The reader must be closed before any other command can run on the shared
				// connection.
				if (!sqlReader.IsClosed)
				{
					sqlReader.Close();
				}
			}
			catch (System.Exception ex)
			{
				throw  ex;
			}
			return ConfigObject;
		}
		public evveVio.Base.IConfigObject GetDefaultConfig(string ImeID)
		{
			IServices.ISqlConnectionService sqlService = (IServices.ISqlConnectionService )Services.oXServices.Services.GetService( typeof(IServices.ISqlConnectionService));			
			if (sqlService == null)
			{
				throw new System.Exception ( "ISqlConnectionService could not be found!");
			}
			string prmImeID = ImeID;
			// Reads only the default definition and ignores any override. The SERIALIZABLE hint
			// applies to this single statement; no transaction is opened here.
			string sqlDefaultConfig = "SELECT tblDefaultKonfiguracija.ImeID, tblDefaultKonfiguracija.Vrednost, tblDefaultKonfiguracija.Tip, tblDefaultKonfiguracija.Dolzina, tblDefaultKonfiguracija.Opis, tblDefaultKonfiguracija.Ogranicuvanje  FROM tblDefaultKonfiguracija  WITH ( SERIALIZABLE ) WHERE ImeID= @ImeID " ; 
	
				
			SqlCommand cmdDefaltConfig = new SqlCommand(sqlDefaultConfig, sqlService.SQLConnection);
			cmdDefaltConfig.Parameters.Add( "@ImeID", SqlDbType.NVarChar).Value = prmImeID;
				
			evveVio.Base.IConfigObject  ConfigObject = null;
			SqlDataReader sqlReader = cmdDefaltConfig.ExecuteReader();
			try
			{
				// Same mapping and failure cases as in GetConfig; returns null when the key has no
				// default row.
				if (sqlReader.HasRows )
				{
					sqlReader.Read();
					ConfigObject = new evveVio.Base.CConfigObject();
					ConfigObject.ImeID = sqlReader["ImeID"].ToString().Trim();
					ConfigObject.Vrednost = sqlReader["Vrednost"].ToString().Trim();
					string ConfigObjectEnumerationFromString = sqlReader["Tip"].ToString().Trim();
					ConfigObject.Type = (ConfigObjectEnumeration)System.Enum.Parse(typeof(ConfigObjectEnumeration) ,ConfigObjectEnumerationFromString);
					ConfigObject.Dolzina = System.Convert.ToInt32(sqlReader["Dolzina"]);
					ConfigObject.Opis = sqlReader["Opis"].ToString().Trim();
					ConfigObject.Ogranicuvanje = System.Convert.ToInt32(sqlReader["Ogranicuvanje"]);
					
				}
				if (!sqlReader.IsClosed)
				{
					sqlReader.Close();
				}
			}
			catch (System.Exception ex)
			{
				throw  ex;
			}
			return ConfigObject;

		}
		/// <summary>
		/// Stores only the value for the key in tblKonfiguracija. ImeID and Vrednost must not be
		/// null, because Trim is called on both.
		/// </summary>
		public bool SaveConfig(evveVio.Base.IConfigObject configObject)
		{
			IServices.ISqlConnectionService sqlService = (IServices.ISqlConnectionService )Services.oXServices.Services.GetService( typeof(IServices.ISqlConnectionService));			
			if (sqlService == null)
			{
				throw new System.Exception ( "ISqlConnectionService could not be found!");
			}

			// The existence check decides between UPDATE and INSERT, so each key gets at most one
			// override row written by this method.
			string sqlSelect = "SELECT * FROM tblKonfiguracija WHERE ImeID = @ImeID";
      
			SqlCommand cmdSelect = new SqlCommand(sqlSelect, sqlService.SQLConnection);
			cmdSelect.Parameters.Add( "@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
				

			SqlDataReader oDR = cmdSelect.ExecuteReader();

			SqlCommand cmd = new SqlCommand();
			
			if (oDR.HasRows)
			{
				// The reader is closed on both branches before the next command runs on the same
				// connection.
				oDR.Close();
				// Only Vrednost changes; type, length, description and restriction stay in the
				// default table.
				string sqlUpdate = "UPDATE tblKonfiguracija SET Vrednost=@Vrednost "
					+ "WHERE ImeID = @ImeID ";

				System.Data.SqlClient.SqlCommand Prom = new SqlCommand(sqlUpdate, sqlService.SQLConnection);
				Prom.Parameters.Add( "@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
				Prom.Parameters.Add( "@Vrednost", SqlDbType.NVarChar).Value = configObject.Vrednost.Trim();
				Prom.ExecuteNonQuery();
				cmd = Prom;

			}
			else 
			{
				oDR.Close();	
					
				// The new override row carries just ImeID and Vrednost. GetConfig sees it only if
				// a default row with the same ImeID exists.
				string sqlNova = "INSERT INTO tblKonfiguracija "
					+ "( ImeID, Vrednost "
					+ ") "
					+ "VALUES ( "
					+"@ImeID, @Vrednost "
					+ ") "
					;

				System.Data.SqlClient.SqlCommand Nova = new SqlCommand(sqlNova, sqlService.SQLConnection);
				Nova.Parameters.Add( "@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
				Nova.Parameters.Add( "@Vrednost", SqlDbType.NVarChar).Value = configObject.Vrednost.Trim();
				Nova.ExecuteNonQuery();
				cmd = Nova;

			}
			
			
			SqlTransaction trans = sqlService.SQLConnection.BeginTransaction( IsolationLevel.Serializable); 
			try
			{
				cmd.Transaction= trans;
				trans.Commit();
			}
			catch(System.Exception ex)
			{
				if (trans!=null)
				{
					trans.Rollback();
				}
				throw ex;
			}
			finally
			{
				if( trans != null)
				{
					trans.Dispose();
				}
				trans = null	;
			}

			// Returns true on every path that does not throw.
			return true;


		}

		/// <summary>
		/// Upserts the full definition into tblDefaultKonfiguracija. ImeID, Vrednost and Opis must
		/// be non-null, since Trim is called on each.
		/// </summary>
		public bool SaveDefaultConfig(evveVio.Base.IConfigObject configObject)
		{
			IServices.ISqlConnectionService sqlService = (IServices.ISqlConnectionService )Services.oXServices.Services.GetService( typeof(IServices.ISqlConnectionService));			
			if (sqlService == null)
			{
				throw new System.Exception ( "ISqlConnectionService could not be found!");
			}

			string sqlSelect = "SELECT * FROM tblDefaultKonfiguracija WHERE ImeID = @ImeID";
      
			SqlCommand cmdSelect = new SqlCommand(sqlSelect, sqlService.SQLConnection);
			cmdSelect.Parameters.Add( "@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
				

			SqlDataReader oDR = cmdSelect.ExecuteReader();

			SqlCommand cmd = new SqlCommand();
			
			// An existing key gets all five data columns overwritten; a new key is inserted with
			// all six columns.
			if (oDR.HasRows)
			{
				oDR.Close();
				string sqlUpdate = "UPDATE tblDefaultKonfiguracija SET Vrednost=@Vrednost, "
					+ "Tip = @Tip, Dolzina = @Dolzina, Opis = @Opis, Ogranicuvanje = @Ogranicuvanje "
					+ "WHERE ImeID = @ImeID ";

				System.Data.SqlClient.SqlCommand Prom = new SqlCommand(sqlUpdate, sqlService.SQLConnection);
				Prom.Parameters.Add( "@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
				Prom.Parameters.Add( "@Vrednost", SqlDbType.NVarChar).Value = configObject.Vrednost.Trim();
				// Type is stored as its enum member name, which is the form Enum.Parse expects
				// when GetConfig and GetDefaultConfig read it back.
				Prom.Parameters.Add( "@Tip", SqlDbType.NVarChar).Value = configObject.Type.ToString().Trim();
				Prom.Parameters.Add( "@Dolzina", SqlDbType.Int).Value = configObject.Dolzina;
				Prom.Parameters.Add( "@Opis", SqlDbType.NVarChar).Value = configObject.Opis.Trim();
				Prom.Parameters.Add( "@Ogranicuvanje", SqlDbType.Int).Value = configObject.Ogranicuvanje;
				cmd = Prom;

			}
			else 
			{
				oDR.Close();	
					
				string sqlNova = "INSERT INTO tblDefaultKonfiguracija "
					+ "( ImeID, Vrednost, Tip, Dolzina, Opis, Ogranicuvanje "
					+ ") "
					+ "VALUES ( "
					+"@ImeID, @Vrednost, @Tip, @Dolzina, @Opis, @Ogranicuvanje "
					+ ") "
					;

				System.Data.SqlClient.SqlCommand Nova = new SqlCommand(sqlNova, sqlService.SQLConnection);
				Nova.Parameters.Add( "@ImeID", SqlDbType.NVarChar).Value = configObject.ImeID.Trim();
				Nova.Parameters.Add( "@Vrednost", SqlDbType.NVarChar).Value = configObject.Vrednost.Trim();
				Nova.Parameters.Add( "@Tip", SqlDbType.NVarChar).Value = configObject.Type.ToString().Trim();
				Nova.Parameters.Add( "@Dolzina", SqlDbType.Int).Value = configObject.Dolzina;
				Nova.Parameters.Add( "@Opis", SqlDbType.NVarChar).Value = configObject.Opis.Trim();
				Nova.Parameters.Add( "@Ogranicuvanje", SqlDbType.Int).Value = configObject.Ogranicuvanje;
				cmd = Nova;

			}
			
			
			SqlTransaction trans = sqlService.SQLConnection.BeginTransaction( IsolationLevel.Serializable); 
			try
			{
				// The chosen UPDATE or INSERT runs inside a serializable transaction; any failure
				// rolls it back and rethrows.
				cmd.Transaction= trans;
				cmd.ExecuteNonQuery();
				trans.Commit();
			}
			catch(System.Exception ex)
			{
				if (trans!=null)
				{
					trans.Rollback();
				}
				throw ex;
			}
			finally
			{
				if( trans != null)
				{
					trans.Dispose();
				}
				trans = null	;
			}

			return true;


			

		}


	}

}
