using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.Common {
	/// <summary>
	/// Wrapper with no parameters for common.MaintenanceJob.
	/// </summary>
	public sealed class MaintenanceJob: PRBase {
		public MaintenanceJob(): base("common.MaintenanceJob") {
		}
		public MaintenanceJob(SqlConnection connection): this() {
			SetConnection(connection);
		}
		public MaintenanceJob(SqlConnection connection, SqlTransaction transction): this() {
			SetConnection(connection);
			SetTransaction(transction);
		}
	}
}
