/*
 * Binds reporter.ListUserChains, which takes no parameters, to a connection and optionally a
 * transaction. The overloads differ only in whether SetTransaction is called after SetConnection.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class ListUserChains : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ListUserChains() : base("reporter.ListUserChains")
		{					
		}
		public ListUserChains(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ListUserChains(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
