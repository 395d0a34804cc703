/*
 * Pairs "businessview.DeletePartitionMember" with a single Int32 input, @ID. Each non-default
 * constructor chains to the parameterless one, which registers the parameter before a connection,
 * transaction or ID is applied.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class DeletePartitionMember: PRBase {
        public DeletePartitionMember()
            : base("businessview.DeletePartitionMember") {
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
        }

        public DeletePartitionMember(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public DeletePartitionMember(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public DeletePartitionMember(SqlConnection connection, int _id)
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
