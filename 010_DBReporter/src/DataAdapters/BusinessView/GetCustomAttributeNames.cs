/*
 * Names "businessview.GetCustomAttributeNames" without any parameters. The connection and
 * transaction constructors chain through the parameterless one, which only hands the name to
 * PRBase.
 */
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class GetCustomAttributeNames: PRBase {
        public GetCustomAttributeNames()
            : base("businessview.GetCustomAttributeNames") {
        }

        public GetCustomAttributeNames(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public GetCustomAttributeNames(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
