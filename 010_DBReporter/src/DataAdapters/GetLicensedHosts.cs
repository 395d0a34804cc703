/*
 * Wraps reporter.GetLicensedHosts, a procedure registered without parameters. After the base
 * constructor runs, the overloads add only a connection, or a connection and then a transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetLicensedHosts : PRBase {
        public GetLicensedHosts() :
            base("reporter.GetLicensedHosts") {
        }
        public GetLicensedHosts(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetLicensedHosts(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
    }
}
