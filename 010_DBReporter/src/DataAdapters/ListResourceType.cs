/*
 * Binds reporter.ListResourceType, which takes no parameters, to a connection and optionally a
 * transaction. The overloads differ only in whether SetTransaction is called after SetConnection.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class ListResourceType : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ListResourceType() : base("reporter.ListResourceType")
		{					
		}
		public ListResourceType(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ListResourceType(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
