/*
 * Names the stored procedure "businessview.ClearIncomingRequestBuffer" and declares no parameters.
 * The base constructor receives only the name, and the other two constructors add a connection
 * and, optionally, a transaction.
 */
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class ClearIncomingRequestBuffer: PRBase {
        public ClearIncomingRequestBuffer()
            : base("businessview.ClearIncomingRequestBuffer") {
        }

        public ClearIncomingRequestBuffer(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public ClearIncomingRequestBuffer(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
