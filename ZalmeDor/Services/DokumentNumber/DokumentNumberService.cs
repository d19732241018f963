/*
 * Hands out sequential numbers kept in database counters, and reads one per-type attribute.
 * GetDokumentID increments the single archive counter in tblArhiva. GetDokumentBroj increments the
 * RedenBroj counter of one numbering in tblTipNaDokument. GetVidNaCrinskaDeklaracija only reads a
 * column of that same row. Each counter is read and written back inside one serializable
 * transaction on the shared connection, and the new value is returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ZalmeDor.Core.Services;
using ZalmeDor.IServices;
using evveVio.Base ;



namespace ZalmeDor.Services.DokumentNumber
{

	/// <summary>
	/// Summary description for DokumentNumberService.
	/// </summary>
	internal class DokumentNumberService : AbstractService , evveVio.Base.IDokumentNumber
	{


        
		public DokumentNumberService()
		{

		}


		public override void InitializeService()
		{
			base.InitializeService ();
			m_isInitialize = true;
		}

		/// <summary>
		/// Returns the next archive number. For example, a stored ArhivskiBroj of 41 is updated to
		/// 42, and 42 is returned.
		/// </summary>
		public int GetDokumentID()
		{

			IServices.ISqlConnectionService sqlService = (IServices.ISqlConnectionService )Services.oXServices.Services.GetService( typeof(IServices.ISqlConnectionService));			
			if (sqlService == null)
			{
				throw new System.Exception ( "ISqlConnectionService could not be found!");
			}


			int noviArhivskibroj = 0;
			int staroArhivskibroj = 0;

			// Has no WHERE clause, so ExecuteScalar takes the first row; tblArhiva is expected to
			// hold the one counter row.
			string sqlSelect = "SELECT ArhivskiBroj FROM tblArhiva WITH ( SERIALIZABLE ) ";
      
			SqlCommand cmdSelect = new SqlCommand(sqlSelect, sqlService.SQLConnection);

			// Matching on the old value restricts the update to the row or rows that still hold
			// the number just read.
			string sqlArhivskiBrojUpdate = "UPDATE tblArhiva SET ArhivskiBroj=@ArhivskiBroj WHERE ArhivskiBroj=@OldArhivskiBroj ";
			System.Data.SqlClient.SqlCommand cmdArhivskiBrojUpdate = new SqlCommand(sqlArhivskiBrojUpdate, sqlService.SQLConnection);
      
			SqlTransaction trans = sqlService.SQLConnection.BeginTransaction( IsolationLevel.Serializable); 
			try
			{
				cmdSelect.Transaction= trans;
				// An empty table or a NULL counter makes the int cast throw; the catch then rolls
				// back and rethrows.
				staroArhivskibroj = (int)(cmdSelect.ExecuteScalar());
				noviArhivskibroj = staroArhivskibroj + 1;
				cmdArhivskiBrojUpdate.Transaction= trans;
				cmdArhivskiBrojUpdate.Parameters.Add( "@OldArhivskiBroj", SqlDbType.Int).Value = staroArhivskibroj;
				cmdArhivskiBrojUpdate.Parameters.Add( "@ArhivskiBroj", SqlDbType.Int).Value = noviArhivskibroj;
				cmdArhivskiBrojUpdate.ExecuteNonQuery();
				trans.Commit();
			}
			catch(System.Exception ex)
			{
				trans.Rollback();
				throw ex;
			}
			finally
			{
				if(trans != null)
				{
					trans.Dispose();
				}
				trans = null	;
			}
			return noviArhivskibroj;
		}

		/// <summary>
		/// Returns the next sequence number for one numbering as unpadded text. For example,
		/// RedenBroj 7 becomes 8 in the table, and "8" is returned.
		/// </summary>
		public string GetDokumentBroj(string numeracija)
		{
		
			int noviRedenBroj=0 ;
		    IServices.ISqlConnectionService sqlService = (IServices.ISqlConnectionService )Services.oXServices.Services.GetService( typeof(IServices.ISqlConnectionService));			
			if (sqlService == null)
			{
				throw new System.Exception ( "ISqlConnectionService could not be found!");
			}
			
			string prmNumeracija = numeracija;
			string sqlTipNaDokument = "SELECT RedenBroj  FROM tblTipNaDokument  WITH ( SERIALIZABLE ) WHERE Numeracija= @Numeracija " ; 
	
				
			SqlCommand cmdTipNaDokument = new SqlCommand(sqlTipNaDokument, sqlService.SQLConnection);
			cmdTipNaDokument.Parameters.Add( "@Numeracija", SqlDbType.NVarChar).Value = prmNumeracija;

			string sqlRedenBrojUpdate = "UPDATE tblTipNaDokument SET RedenBroj=@RedenBroj WHERE Numeracija=@Numeracija ";
			SqlCommand cmdRedenBrojUpdate = new SqlCommand(sqlRedenBrojUpdate, sqlService.SQLConnection);
			cmdRedenBrojUpdate.Parameters.Add( "@Numeracija", SqlDbType.NVarChar).Value = prmNumeracija ;
         
			SqlTransaction trans = sqlService.SQLConnection.BeginTransaction( IsolationLevel.Serializable); 
			try
			{
				cmdTipNaDokument.Transaction= trans;
				// An unknown Numeracija yields null, and the cast throws; nothing is updated in
				// that case.
				noviRedenBroj = (int)(cmdTipNaDokument.ExecuteScalar());
				noviRedenBroj ++;
				cmdRedenBrojUpdate.Transaction= trans;
				cmdRedenBrojUpdate.Parameters.Add( "@RedenBroj", SqlDbType.Int).Value = noviRedenBroj;
				cmdRedenBrojUpdate.ExecuteNonQuery();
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
			return noviRedenBroj.ToString();
		}

		public string GetVidNaCrinskaDeklaracija(string numeracija)
		{
			
			// Stays empty when no row matches or the column holds NULL, since DBNull converts to
			// an empty string.
			string retValue = string.Empty;
			IServices.ISqlConnectionService sqlService = (IServices.ISqlConnectionService )Services.oXServices.Services.GetService( typeof(IServices.ISqlConnectionService));			
			if (sqlService == null)
			{
				throw new System.Exception ( "ISqlConnectionService could not be found!");
			}
			
			string prmNumeracija = numeracija;
			string sqlVidNaCarinskaDeklaracija = "SELECT VidNaCarinskaDeklracija  FROM tblTipNaDokument  WITH ( SERIALIZABLE ) WHERE Numeracija= @Numeracija " ; 
				
			SqlCommand cmdVidNaCarinskaDeklaracija = new SqlCommand(sqlVidNaCarinskaDeklaracija, sqlService.SQLConnection);
			cmdVidNaCarinskaDeklaracija.Parameters.Add( "@Numeracija", SqlDbType.NVarChar).Value = prmNumeracija;
         
			try
			{
				object dbRetValue = cmdVidNaCarinskaDeklaracija.ExecuteScalar();
				// ExecuteScalar returns null when no row matches the numbering.
				if (dbRetValue !=null)
				{
					retValue = dbRetValue.ToString();
				}
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
			finally
			{
				sqlService = null;
				cmdVidNaCarinskaDeklaracija.Dispose();
				cmdVidNaCarinskaDeklaracija = null	;
			}
			return retValue;
		}

	}	
}
