/*
 * Parameterless wrapper for common.GetCommonServerSettings; the other constructors chain to the
 * default one, then attach a connection and, optionally, a transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Common {
	public sealed class GetCommonServerSettings: PRBase {
		public GetCommonServerSettings(): base("common.GetCommonServerSettings") {
		}
		public GetCommonServerSettings(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public GetCommonServerSettings(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
	}
}
