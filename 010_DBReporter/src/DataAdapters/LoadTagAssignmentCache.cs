/*
 * Binds reporter.LoadTagAssignmentCache, which takes one String input, @HostName. The
 * parameterless constructor registers that parameter, and every other overload chains to it before
 * adding a connection, a transaction or the host name.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class LoadTagAssignmentCache : Cyleno.Reporter.Shared.Data.PRBase
	{
		public LoadTagAssignmentCache() : base("reporter.LoadTagAssignmentCache")
		{					
			AddParameter("@HostName", ParameterDirection.Input, "HostName", DbType.String, 0, 0, 255);			
		}
		public LoadTagAssignmentCache(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public LoadTagAssignmentCache(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Assigns the host name only after SetConnection has run, and sets no transaction. For
		/// transactional use, take the transaction overload and then set HostName.
		/// </summary>
		public LoadTagAssignmentCache(Microsoft.Data.SqlClient.SqlConnection connection, string _hostName) : this(connection)
		{
			HostName = _hostName;			
		}
						
		public string HostName
		{
			// Write-only. The value is passed on to SetValue under the registered name, and this
			// class keeps no copy of it.
			set { SetValue("@HostName", value); }
		}
		
	}
}
