/*
 * Pairs "businessview.DeletePolicyItem" with one Int32 input, @ID. The parameterless constructor
 * registers it, and every other constructor chains through that constructor before doing its own
 * work.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class DeletePolicyItem: PRBase {
        public DeletePolicyItem()
            : base("businessview.DeletePolicyItem") {
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
        }

        public DeletePolicyItem(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public DeletePolicyItem(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public DeletePolicyItem(SqlConnection connection, int _id)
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
