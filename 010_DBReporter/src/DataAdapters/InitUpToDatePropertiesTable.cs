/*
 * Binds reporter.InitUpToDatePropertiesTable, which takes one Int32 input, @SessionID. Every
 * overload chains to the parameterless constructor, so the parameter exists before SetValue can
 * target it.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class InitUpToDatePropertiesTable : Cyleno.Reporter.Shared.Data.PRBase
	{
		public InitUpToDatePropertiesTable() : base("reporter.InitUpToDatePropertiesTable")
		{					
			AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
		}
		public InitUpToDatePropertiesTable(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public InitUpToDatePropertiesTable(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Sets no transaction. Use the transaction overload and then assign SessionID when both
		/// are needed.
		/// </summary>
		public InitUpToDatePropertiesTable(Microsoft.Data.SqlClient.SqlConnection connection, int _sessionID) : this(connection)
		{
			SessionID = _sessionID;			
		}
						
		public int SessionID
		{
			set { SetValue("@SessionID", value); }
		}
		
	}
}
