/*
 * Binds reporter.ListPropertyPropertyGroup, which takes no parameters, to a connection and
 * optionally a transaction. Each overload chains to the parameterless constructor first, so the
 * base class holds the procedure name before any connection is attached.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class ListPropertyPropertyGroup : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ListPropertyPropertyGroup() : base("reporter.ListPropertyPropertyGroup")
		{					
		}
		public ListPropertyPropertyGroup(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ListPropertyPropertyGroup(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
