/*
 * Names bv_monitor.FillIncomingRequestFromBuffer for PRBase without parameters, so the
 * constructors only attach a connection, or a connection and then a transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
	public sealed class FillIncomingRequestFromBuffer : PRBase
	{
		public FillIncomingRequestFromBuffer() : base("bv_monitor.FillIncomingRequestFromBuffer")
		{
		}

		public FillIncomingRequestFromBuffer(SqlConnection connection) : this()
		{
			this.SetConnection(connection);
		}

		public FillIncomingRequestFromBuffer(SqlConnection connection, SqlTransaction transction) : this()
		{
			this.SetConnection(connection);
			this.SetTransaction(transction);
		}

	}
}
