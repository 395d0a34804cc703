/*
 * Pairs "businessview.DeleteIncomingRequest" with one Int32 input, @ID. The connection,
 * transaction and value constructors all chain to the parameterless constructor that registers it.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class DeleteIncomingRequest: PRBase {
        public DeleteIncomingRequest()
            : base("businessview.DeleteIncomingRequest") {
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
        }

        public DeleteIncomingRequest(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public DeleteIncomingRequest(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public DeleteIncomingRequest(SqlConnection connection, int _id)
            : this(connection) {
            ID = _id;
        }

        public int ID {
            set {
                SetValue("@ID", value);
            }
        }

    }
}
