/*
 * Binds reporter.ListStatuses, which takes no parameters, to a connection and optionally a
 * transaction. Each overload runs the parameterless constructor first, which hands the procedure
 * name to the base class.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class ListStatuses : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ListStatuses() : base("reporter.ListStatuses")
		{					
		}
		public ListStatuses(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ListStatuses(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
