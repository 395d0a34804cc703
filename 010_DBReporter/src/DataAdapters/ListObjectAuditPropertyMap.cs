/*
 * Binds reporter.ListObjectAuditPropertyMap, which takes no parameters, to a connection and
 * optionally a transaction. Every overload chains to the parameterless constructor, so the base
 * class knows the procedure before the connection is attached.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class ListObjectAuditPropertyMap : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ListObjectAuditPropertyMap() : base("reporter.ListObjectAuditPropertyMap")
		{					
		}
		public ListObjectAuditPropertyMap(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ListObjectAuditPropertyMap(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
