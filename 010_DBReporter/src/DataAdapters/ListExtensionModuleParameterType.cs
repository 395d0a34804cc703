/*
 * Binds reporter.ListExtensionModuleParameterType, which takes no parameters, to a connection and
 * optionally a transaction. The base class receives the procedure name in the parameterless
 * constructor, and every other overload chains to it before setting the connection.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class ListExtensionModuleParameterType : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ListExtensionModuleParameterType() : base("reporter.ListExtensionModuleParameterType")
		{					
		}
		public ListExtensionModuleParameterType(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ListExtensionModuleParameterType(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
