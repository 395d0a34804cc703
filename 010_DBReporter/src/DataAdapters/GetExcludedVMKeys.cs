/*
 * Wraps reporter.GetExcludedVMKeys, which is set up with no parameters. Each overload runs the
 * base constructor first and then attaches a connection, adding a transaction in the last one.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetExcludedVMKeys : PRBase {
        public GetExcludedVMKeys() :
            base("reporter.GetExcludedVMKeys") {
        }
        public GetExcludedVMKeys(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetExcludedVMKeys(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
    }
}
