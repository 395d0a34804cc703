/*
 * Binds reporter.ListPropertyGroup, which takes no parameters, to a connection and optionally a
 * transaction. The overloads differ only in whether SetTransaction is called after SetConnection.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class ListPropertyGroup : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ListPropertyGroup() : base("reporter.ListPropertyGroup")
		{					
		}
		public ListPropertyGroup(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ListPropertyGroup(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
