/*
 * Binds reporter.ListPropertyObjectType, which takes no parameters, to a connection and optionally
 * a transaction. Every overload chains to the parameterless constructor, so the procedure name is
 * given to the base class before SetConnection.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class ListPropertyObjectType : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ListPropertyObjectType() : base("reporter.ListPropertyObjectType")
		{					
		}
		public ListPropertyObjectType(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ListPropertyObjectType(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
