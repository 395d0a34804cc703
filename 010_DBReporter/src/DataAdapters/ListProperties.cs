/*
 * Binds reporter.ListProperties, which takes no parameters, to a connection and optionally a
 * transaction. Each overload first runs the parameterless constructor, which hands the procedure
 * name to the base class.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class ListProperties : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ListProperties() : base("reporter.ListProperties")
		{					
		}
		public ListProperties(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ListProperties(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
