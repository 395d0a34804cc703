/*
 * Names "businessview.ClearPolicyItemGroupBuffer" with no parameters at all. The connection and
 * transaction constructors chain through the parameterless one, which only hands the name to
 * PRBase.
 */
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class ClearPolicyItemGroupBuffer: PRBase {
        public ClearPolicyItemGroupBuffer()
            : base("businessview.ClearPolicyItemGroupBuffer") {
        }

        public ClearPolicyItemGroupBuffer(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public ClearPolicyItemGroupBuffer(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
