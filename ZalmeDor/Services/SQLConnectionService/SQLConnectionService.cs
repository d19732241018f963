/*
 * Exposes one SqlConnection that evveVio.SQLConnection.CSQLConnection creates and holds in its
 * static fields. During initialization this service copies that connection and its connection
 * string. Afterwards, every read of SQLConnection opens the connection if needed, and all other
 * services share it.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using ZalmeDor.Core.Services;
using ZalmeDor.Services;

namespace ZalmeDor.Services.SQLConnectionService
{

	/// <summary>
	/// Exposes the connection created by evveVio.SQLConnection.CSQLConnection; this class
	/// never creates one of its own.
	/// </summary>
	internal class SQLConnectionService : AbstractService, IServices.ISqlConnectionService
	{
		private string							m_ConnectionString;
		private SqlConnection					m_SqlConnection;
		private evveVio.SQLConnection.CSQLConnection			m_oXAccuntingSQL;



		public SQLConnectionService()
		{
			m_ConnectionString = string.Empty;
			m_SqlConnection = null;
			
		}

		public override  void InitializeService()
		{
			base.InitializeService();

			try
			{
				m_oXAccuntingSQL = new evveVio.SQLConnection.CSQLConnection();
				// These values are read from static members after an instance of CSQLConnection is
				// constructed.
				m_ConnectionString = evveVio.SQLConnection.CSQLConnection.connString; 
				m_SqlConnection = evveVio.SQLConnection.CSQLConnection.m_conn; 
			}
			catch (evveVio.SQLConnection.SQLException )
			{
				this.InitializeService();
			}
		}

		public string ConnectionString
		{
			get
			{
                return m_ConnectionString;
			}
			set
			{
				// Changes only the stored string; the connection already held is left untouched.
				m_ConnectionString = value;
			}

		}

		
		public SqlConnection SQLConnection
		{
			get
			{
				// Any state other than Open triggers Open, so a caller gets an open connection or
				// the exception Open throws.
				if (!isOpen)
				{
					m_SqlConnection.Open();
				}
				return m_SqlConnection;
			}
			
		}
		public ConnectionState State
		{
			get
			{
				return m_SqlConnection.State;
			}
		}
		public void Open()
		{
			try
			{
				m_SqlConnection.Open();
			}
			catch (System.Exception ex)
			{
				throw ex	;
			}

		}
        
		public void Close()
		{
			try
			{
				m_SqlConnection.Close();
			}
			catch (System.Exception ex)
			{
				throw ex	;
			}

		}

		public bool isOpen
		{
			get
			{
				return this.m_SqlConnection.State == ConnectionState.Open;
			}
		}
        
              

	}
}
