/*
 * Binds bv_monitor.FillPolicyItemGroupBuffer to PRBase with no parameters. Its overloads only
 * attach a connection, optionally followed by a transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class FillPolicyItemGroupBuffer : PRBase
	{
		public FillPolicyItemGroupBuffer() : base("bv_monitor.FillPolicyItemGroupBuffer")
		{
		}

		public FillPolicyItemGroupBuffer(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public FillPolicyItemGroupBuffer(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

	}
}
