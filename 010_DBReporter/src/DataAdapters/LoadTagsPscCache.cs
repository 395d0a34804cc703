/*
 * Binds reporter.LoadTagsPscCache, which takes no parameters, to a connection and optionally a
 * transaction. Unlike the HostName-based cache loaders, it registers nothing, so it needs no value
 * before use.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class LoadTagsPscCache : Cyleno.Reporter.Shared.Data.PRBase
	{
		public LoadTagsPscCache() : base("reporter.LoadTagsPscCache")
		{					
		}
		public LoadTagsPscCache(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public LoadTagsPscCache(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
