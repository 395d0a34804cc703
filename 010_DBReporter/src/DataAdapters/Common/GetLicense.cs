/*
 * Parameterless wrapper for common.GetLicense; the connection and transaction constructors chain
 * to the default one before attaching them.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Common {
	public sealed class GetLicense: PRBase {
		public GetLicense(): base("common.GetLicense") {
		}
		public GetLicense(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public GetLicense(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
	}
}
