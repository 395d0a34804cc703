/*
 * Pairs "businessview.DeletePolicy" with one Int32 input, @ID. The constructors chain so the
 * parameter is registered before a connection, transaction or value is attached.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class DeletePolicy: PRBase {
        public DeletePolicy()
            : base("businessview.DeletePolicy") {
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
        }

        public DeletePolicy(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public DeletePolicy(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public DeletePolicy(SqlConnection connection, int _id)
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
