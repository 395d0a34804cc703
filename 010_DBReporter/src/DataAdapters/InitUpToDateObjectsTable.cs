/*
 * Binds the stored procedure reporter.InitUpToDateObjectsTable, which takes two input parameters:
 * @SessionID as Int32 and @SchemaName as String. Every constructor chains to the parameterless
 * one, so both parameters are registered before a connection, a transaction or any value is
 * applied. Values reach the base class only through the write-only properties, which call
 * SetValue.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class InitUpToDateObjectsTable : Cyleno.Reporter.Shared.Data.PRBase
	{
		public InitUpToDateObjectsTable() : base("reporter.InitUpToDateObjectsTable")
		{					
			AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
			AddParameter("@SchemaName", ParameterDirection.Input, "SchemaName", DbType.String, 0, 0, 128);			
		}
		public InitUpToDateObjectsTable(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public InitUpToDateObjectsTable(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Chains through the connection-only constructor, so this overload sets no transaction. To
		/// use a transaction and values together, build with the transaction overload and then
		/// assign the properties.
		/// </summary>
		public InitUpToDateObjectsTable(Microsoft.Data.SqlClient.SqlConnection connection, int _sessionID, string _schemaName) : this(connection)
		{
			SessionID = _sessionID;
			SchemaName = _schemaName;			
		}
						
		public int SessionID
		{
			// The key must match the name passed to AddParameter exactly, or SetValue has no
			// registered parameter to fill.
			set { SetValue("@SessionID", value); }
		}
		public string SchemaName
		{
			set { SetValue("@SchemaName", value); }
		}
		
	}
}
