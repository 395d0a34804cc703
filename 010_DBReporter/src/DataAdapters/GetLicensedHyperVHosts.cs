/*
 * Wraps reporter.GetLicensedHyperVHosts with no parameters. Apart from passing the procedure name
 * to PRBase, the constructors only attach a connection and, in one overload, a transaction as
 * well.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetLicensedHyperVHosts : PRBase {
        public GetLicensedHyperVHosts() :
            base("reporter.GetLicensedHyperVHosts") {
        }
        public GetLicensedHyperVHosts(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetLicensedHyperVHosts(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
    }
}
