/*
 * Binds reporter.ListEventPropagationMap, which takes no parameters, to a connection and
 * optionally a transaction. Each overload runs the parameterless constructor first, so the
 * procedure name is fixed before SetConnection runs.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class ListEventPropagationMap : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ListEventPropagationMap() : base("reporter.ListEventPropagationMap")
		{					
		}
		public ListEventPropagationMap(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ListEventPropagationMap(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
