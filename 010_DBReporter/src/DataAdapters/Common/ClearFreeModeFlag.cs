/*
 * Wrapper for common.ClearFreeModeFlag with no parameters; the connection and transaction
 * constructors first chain to the parameterless one, which names the target through PRBase.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Common {
	public sealed class ClearFreeModeFlag: PRBase {
		public ClearFreeModeFlag(): base("common.ClearFreeModeFlag") {
		}
		public ClearFreeModeFlag(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public ClearFreeModeFlag(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
	}
}
