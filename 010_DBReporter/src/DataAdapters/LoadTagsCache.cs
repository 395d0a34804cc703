/*
 * Binds reporter.LoadTagsCache, which takes one String input, @HostName. That parameter is
 * registered in the parameterless constructor, which every other overload chains to.
 */
using System;
using System.Data;

namespace DBReporter.DataAdapters 
{
    public sealed class LoadTagsCache : Cyleno.Reporter.Shared.Data.PRBase
	{
		public LoadTagsCache() : base("reporter.LoadTagsCache")
		{					
			AddParameter("@HostName", ParameterDirection.Input, "HostName", DbType.String, 0, 0, 255);			
		}
		public LoadTagsCache(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public LoadTagsCache(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
		/// <summary>
		/// Assigns the host name after the connection is set, and attaches no transaction.
		/// </summary>
		public LoadTagsCache(Microsoft.Data.SqlClient.SqlConnection connection, string _hostName) : this(connection)
		{
			HostName = _hostName;			
		}
						
		public string HostName
		{
			// Write-only. The key string must stay identical to the name used in AddParameter.
			set { SetValue("@HostName", value); }
		}
		
	}
}
