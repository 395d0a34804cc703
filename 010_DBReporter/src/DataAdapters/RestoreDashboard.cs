/*
 * Binds reporter.RestoreDashboard, which takes two Int32 inputs, @ID and @Position. The
 * parameterless constructor registers both, and the other overloads chain to it before adding a
 * connection, a transaction or values.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class RestoreDashboard : Cyleno.Reporter.Shared.Data.PRBase
	{
		public RestoreDashboard() : base("reporter.RestoreDashboard")
		{					
			AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
			AddParameter("@Position", ParameterDirection.Input, "Position", DbType.Int32, 10, 0, 0);			
		}
		public RestoreDashboard(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public RestoreDashboard(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Sets ID and then Position after SetConnection, and attaches no transaction. Both are
		/// ints, so argument order matters and is not checked at compile time.
		/// </summary>
		public RestoreDashboard(Microsoft.Data.SqlClient.SqlConnection connection, int _id, int _position) : this(connection)
		{
			ID = _id;
			Position = _position;			
		}
						
		public int ID
		{
			set { SetValue("@ID", value); }
		}
		public int Position
		{
			// Write-only. This class applies no range check, and the int is passed to SetValue as
			// given.
			set { SetValue("@Position", value); }
		}
		
	}
}
