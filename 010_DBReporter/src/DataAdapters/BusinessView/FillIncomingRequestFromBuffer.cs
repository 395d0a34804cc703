/*
 * Names "businessview.FillIncomingRequestFromBuffer" and declares no parameters. The two other
 * constructors chain to the parameterless one and then attach a connection and, optionally, a
 * transaction.
 */
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class FillIncomingRequestFromBuffer: PRBase {
        public FillIncomingRequestFromBuffer()
            : base("businessview.FillIncomingRequestFromBuffer") {
        }

        public FillIncomingRequestFromBuffer(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public FillIncomingRequestFromBuffer(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
