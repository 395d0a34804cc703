/*
 * Pairs "businessview.DeleteDynamicGroup" with a single Int32 input, @ID. The parameterless
 * constructor registers it, and every other constructor chains through that constructor.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class DeleteDynamicGroup: PRBase {
        public DeleteDynamicGroup()
            : base("businessview.DeleteDynamicGroup") {
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
        }

        public DeleteDynamicGroup(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public DeleteDynamicGroup(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public DeleteDynamicGroup(SqlConnection connection, int _id)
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
