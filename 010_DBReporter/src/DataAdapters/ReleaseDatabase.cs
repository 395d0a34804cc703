/*
 * Binds reporter.ReleaseDatabase, which takes one Int32 input, @BindID. The parameterless
 * constructor registers it, and the other overloads chain to it before adding a connection, a
 * transaction or the value.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class ReleaseDatabase : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ReleaseDatabase() : base("reporter.ReleaseDatabase")
		{					
			AddParameter("@BindID", ParameterDirection.Input, "BindID", DbType.Int32, 10, 0, 0);
		}
		public ReleaseDatabase(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ReleaseDatabase(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Sets BindID only after the connection is attached, and leaves the transaction unset.
		/// </summary>
		public ReleaseDatabase(Microsoft.Data.SqlClient.SqlConnection connection, int _bindID) : this(connection)
		{
			BindID = _bindID;			
		}
						
		public int BindID
		{
			// Write-only. The key must match the AddParameter name, @BindID.
			set { SetValue("@BindID", value); }
		}
		
	}
}
