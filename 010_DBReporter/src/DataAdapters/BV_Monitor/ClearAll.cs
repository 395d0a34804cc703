/*
 * Names bv_monitor.ClearAll for PRBase with no parameters, so the constructors only attach a
 * connection, or a connection and then a transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class ClearAll : PRBase
	{
		public ClearAll() : base("bv_monitor.ClearAll")
		{
		}

		public ClearAll(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public ClearAll(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

	}
}
