/*
 * Targets reporter.GetNotificationSettings with no registered parameters. The connection overloads
 * chain to the base setup before attaching the connection and, optionally afterwards, a
 * transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetNotificationSettings : PRBase {
        public GetNotificationSettings() :
            base("reporter.GetNotificationSettings") {
        }
        public GetNotificationSettings(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetNotificationSettings(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
    }
}
