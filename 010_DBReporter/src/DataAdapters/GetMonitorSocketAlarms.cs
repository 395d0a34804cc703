/*
 * Targets reporter.GetMonitorSocketAlarms, which takes no parameters here. The constructors chain
 * to the parameterless one and then set the connection, followed by the transaction when one is
 * given.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetMonitorSocketAlarms : PRBase {
        public GetMonitorSocketAlarms() :
            base("reporter.GetMonitorSocketAlarms") {
        }
        public GetMonitorSocketAlarms(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetMonitorSocketAlarms(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
    }
}
