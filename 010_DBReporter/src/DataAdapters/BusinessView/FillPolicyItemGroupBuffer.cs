/*
 * Names "businessview.FillPolicyItemGroupBuffer" with no parameters. Connection and transaction
 * are attached by the chained constructors after the name has been passed to PRBase.
 */
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class FillPolicyItemGroupBuffer: PRBase {
        public FillPolicyItemGroupBuffer()
            : base("businessview.FillPolicyItemGroupBuffer") {
        }

        public FillPolicyItemGroupBuffer(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public FillPolicyItemGroupBuffer(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
