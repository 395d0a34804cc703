/*
 * Binds the parameterless stored procedure reporter.ListChains to a connection and, in the second
 * overload, also to a transaction. No parameters are registered, so nothing needs setting before
 * use.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class ListChains : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ListChains() : base("reporter.ListChains")
		{					
		}
		public ListChains(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ListChains(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
