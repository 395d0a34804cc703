/*
 * Binds the parameterless procedure reporter.GetMonitorLicenseSettings. Beyond the base setup, the
 * overloads only store a connection and, in the two-argument form, a transaction set after that
 * connection.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetMonitorLicenseSettings : PRBase {
        public GetMonitorLicenseSettings() :
            base("reporter.GetMonitorLicenseSettings") {
        }
        public GetMonitorLicenseSettings(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetMonitorLicenseSettings(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
    }
}
