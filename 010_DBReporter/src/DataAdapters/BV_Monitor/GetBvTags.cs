/*
 * Binds bv_monitor.GetBvTags to PRBase with no parameters. The overloads only supply a connection
 * and, optionally, a transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class GetBvTags : PRBase
	{
		public GetBvTags() : base("bv_monitor.GetBvTags")
		{
		}

		public GetBvTags(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public GetBvTags(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

	}
}
