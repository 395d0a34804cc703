/*
 * Wraps reporter.GetLastSessionDate, which is registered with no parameters. The overloads only
 * attach a connection, and optionally a transaction after it, on top of the base setup.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetLastSessionDate : PRBase {
        public GetLastSessionDate() :
            base("reporter.GetLastSessionDate") {
        }
        public GetLastSessionDate(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetLastSessionDate(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
    }
}
