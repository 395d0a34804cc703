/*
 * Binds reporter.ListInfrastructures, which takes no parameters, to a connection and optionally a
 * transaction. Each overload chains to the parameterless constructor, so the procedure name is set
 * before SetConnection.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class ListInfrastructures : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ListInfrastructures() : base("reporter.ListInfrastructures")
		{					
		}
		public ListInfrastructures(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ListInfrastructures(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
