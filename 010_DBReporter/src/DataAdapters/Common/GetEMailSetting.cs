/*
 * Parameterless wrapper for common.GetEMailSetting; its constructors chain to the default one,
 * which fixes the target name, then attach a connection and an optional transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Common {
	public sealed class GetEMailSetting: PRBase {
		public GetEMailSetting(): base("common.GetEMailSetting") {
		}
		public GetEMailSetting(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public GetEMailSetting(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
	}
}
