/*
 * Binds reporter.InitUpToDateObjectsTable_Reporter, which takes a single Int32 input, @SessionID.
 * The parameterless constructor registers it first, and the other overloads only add a connection,
 * a transaction or the session value on top.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class InitUpToDateObjectsTable_Reporter : Cyleno.Reporter.Shared.Data.PRBase
	{
		public InitUpToDateObjectsTable_Reporter() : base("reporter.InitUpToDateObjectsTable_Reporter")
		{					
			AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
		}
		public InitUpToDateObjectsTable_Reporter(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public InitUpToDateObjectsTable_Reporter(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// The session value is written after SetConnection has run, and this overload sets no
		/// transaction.
		/// </summary>
		public InitUpToDateObjectsTable_Reporter(Microsoft.Data.SqlClient.SqlConnection connection, int _sessionID) : this(connection)
		{
			SessionID = _sessionID;			
		}
						
		public int SessionID
		{
			set { SetValue("@SessionID", value); }
		}
		
	}
}
