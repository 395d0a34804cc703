/*
 * Binds reporter.RenameServer, which takes two String inputs, @old_name and @new_name. The
 * parameterless constructor registers both, and every other overload chains to it. The lower-case
 * properties keep the parameter names as they stand, and each forwards its value to SetValue.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class RenameServer : Cyleno.Reporter.Shared.Data.PRBase
	{
		public RenameServer() : base("reporter.RenameServer")
		{					
			AddParameter("@old_name", ParameterDirection.Input, "old_name", DbType.String, 0, 0, 300);
			AddParameter("@new_name", ParameterDirection.Input, "new_name", DbType.String, 0, 0, 300);			
		}
		public RenameServer(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public RenameServer(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Assigns the old name and then the new name after SetConnection, with no transaction.
		/// Because the two values are separate parameters, swapping the arguments passes each name
		/// into the other's slot.
		/// </summary>
		public RenameServer(Microsoft.Data.SqlClient.SqlConnection connection, string _old_name, string _new_name) : this(connection)
		{
			old_name = _old_name;
			new_name = _new_name;			
		}
						
		public string old_name
		{
			set { SetValue("@old_name", value); }
		}
		public string new_name
		{
			// Write-only. The key must match the second AddParameter name exactly.
			set { SetValue("@new_name", value); }
		}
		
	}
}
