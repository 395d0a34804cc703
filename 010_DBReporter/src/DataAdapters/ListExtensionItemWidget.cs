/*
 * Binds reporter.ListExtensionItemWidget, which takes no parameters, to a connection and
 * optionally a transaction. Each overload chains to the parameterless constructor, so the
 * procedure name is always given to the base class first.
 */
namespace DBReporter.DataAdapters 
{
    public sealed class ListExtensionItemWidget : Cyleno.Reporter.Shared.Data.PRBase
	{
		public ListExtensionItemWidget() : base("reporter.ListExtensionItemWidget")
		{					
		}
		public ListExtensionItemWidget(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{			
			SetConnection(connection);			
		}
		public ListExtensionItemWidget(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);			
			SetTransaction(transction);
		}
						
		
	}
}
