/*
 * Constructors follow the shared pattern: the default one passes the target name to PRBase, and
 * the others chain to it before calling SetConnection and then SetTransaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Common {
	/// <summary>
	/// Wrapper with no parameters for common.GetCylenoProductVersion.
	/// </summary>
	public sealed class GetCylenoProductVersion: PRBase {
		public GetCylenoProductVersion(): base("common.GetCylenoProductVersion") {
		}
		public GetCylenoProductVersion(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public GetCylenoProductVersion(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
	}
}
