/*
 * Wraps the parameterless stored procedure reporter.GetExcludedNodes. The overloads differ only in
 * whether, after the base setup, a connection or a connection plus a transaction is attached.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetExcludedNodes : PRBase {
        public GetExcludedNodes() :
            base("reporter.GetExcludedNodes") {
        }
        public GetExcludedNodes(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetExcludedNodes(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
    }
}
