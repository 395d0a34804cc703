/*
 * Pairs "businessview.GetPartition" with one Int32 input, @ID. Every other constructor chains
 * through the parameterless constructor that registers it.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class GetPartition: PRBase {
        public GetPartition()
            : base("businessview.GetPartition") {
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
        }

        public GetPartition(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public GetPartition(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetPartition(SqlConnection connection, int _id)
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
