/*
 * Binds the schema-qualified name reporter.GetMonitorRepositories to PRBase; each extra
 * constructor chains through this(), so the name is set before the connection, and then the
 * transaction, are attached.
 */
using DBReporter.DataObjects;

namespace DBReporter.DataAdapters
{
	public sealed class GetMonitorRepositories : DBReporter.DataAdapters.PRBase
	{
		public GetMonitorRepositories() : base("reporter.GetMonitorRepositories")
		{
		}

		public GetMonitorRepositories(Microsoft.Data.SqlClient.SqlConnection connection) : this()
		{
			SetConnection(connection);
		}

		public GetMonitorRepositories(Microsoft.Data.SqlClient.SqlConnection connection, Microsoft.Data.SqlClient.SqlTransaction transction) : this()
		{
			SetConnection(connection);
			SetTransaction(transction);
		}
	}

}
