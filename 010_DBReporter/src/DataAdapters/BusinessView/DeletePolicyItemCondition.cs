/*
 * Pairs "businessview.DeletePolicyItemCondition" with one Int32 input, @ID. The connection,
 * transaction and value constructors chain through the parameterless one, which registers that
 * parameter.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class DeletePolicyItemCondition: PRBase {
        public DeletePolicyItemCondition()
            : base("businessview.DeletePolicyItemCondition") {
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
        }

        public DeletePolicyItemCondition(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public DeletePolicyItemCondition(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public DeletePolicyItemCondition(SqlConnection connection, int _id)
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
