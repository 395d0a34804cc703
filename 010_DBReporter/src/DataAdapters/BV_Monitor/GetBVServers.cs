/*
 * Names bv_monitor.GetBVServers for PRBase with no parameters, and the constructors only attach a
 * connection and an optional transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class GetBVServers : PRBase
	{
		public GetBVServers() : base("bv_monitor.GetBVServers")
		{
		}

		public GetBVServers(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public GetBVServers(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

	}
}
