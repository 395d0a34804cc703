/*
 * Binds reporter.ListObjectTypes, which takes no parameters, to a connection and optionally a
 * transaction. The overloads differ only in whether SetTransaction is also called after
 * SetConnection.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class ListObjectTypes : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ListObjectTypes() : base("reporter.ListObjectTypes")
		{					
		}
		public ListObjectTypes(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ListObjectTypes(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
