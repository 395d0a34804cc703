/*
 * Binds bv_monitor.ClearPolicyItemGroupBuffer to PRBase with an empty parameter list. The
 * overloads differ only in whether they attach a connection alone or a connection plus a
 * transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class ClearPolicyItemGroupBuffer : PRBase
	{
		public ClearPolicyItemGroupBuffer() : base("bv_monitor.ClearPolicyItemGroupBuffer")
		{
		}

		public ClearPolicyItemGroupBuffer(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public ClearPolicyItemGroupBuffer(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

	}
}
