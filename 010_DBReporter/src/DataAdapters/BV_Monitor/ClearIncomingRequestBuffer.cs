/*
 * Names bv_monitor.ClearIncomingRequestBuffer for PRBase and registers no parameters, so its
 * constructors only attach a connection, or a connection followed by a transaction, through the
 * base.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class ClearIncomingRequestBuffer : PRBase
	{
		public ClearIncomingRequestBuffer() : base("bv_monitor.ClearIncomingRequestBuffer")
		{
		}

		public ClearIncomingRequestBuffer(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public ClearIncomingRequestBuffer(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

	}
}
