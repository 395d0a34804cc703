/*
 * Parameterless wrapper for common.GetMonitoredVMCount; the overloads chain to the default
 * constructor, then attach a connection and, when given, a transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Common {
	public sealed class GetMonitoredVMCount: PRBase {
		public GetMonitoredVMCount(): base("common.GetMonitoredVMCount") {
		}
		public GetMonitoredVMCount(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public GetMonitoredVMCount(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
	}
}
