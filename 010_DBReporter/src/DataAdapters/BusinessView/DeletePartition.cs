/*
 * Pairs "businessview.DeletePartition" with one Int32 input, @ID. Every constructor reaches the
 * parameterless one first, so the parameter exists before a connection or value is set.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class DeletePartition: PRBase {
        public DeletePartition()
            : base("businessview.DeletePartition") {
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
        }

        public DeletePartition(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public DeletePartition(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public DeletePartition(SqlConnection connection, int _id)
            : this(connection) {
            ID = _id;
        }

        /// <summary>
        /// Write-only. The value is sent as input and cannot be read back from this object.
        /// </summary>
        public int ID {
            set {
                SetValue("@ID", value);
            }
        }

    }
}
