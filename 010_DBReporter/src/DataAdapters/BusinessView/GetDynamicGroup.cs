/*
 * Pairs "businessview.GetDynamicGroup" with one Int32 input, @ID. Every non-default constructor
 * chains to the parameterless one, which registers the parameter.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class GetDynamicGroup: PRBase {
        public GetDynamicGroup()
            : base("businessview.GetDynamicGroup") {
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
        }

        public GetDynamicGroup(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public GetDynamicGroup(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetDynamicGroup(SqlConnection connection, int _id)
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
