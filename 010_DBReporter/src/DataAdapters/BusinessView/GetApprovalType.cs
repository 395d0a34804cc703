/*
 * Pairs "businessview.GetApprovalType" with one Int32 input, @ID. The parameterless constructor
 * registers it, and the connection, transaction and value constructors chain through that
 * constructor.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class GetApprovalType: PRBase {
        public GetApprovalType()
            : base("businessview.GetApprovalType") {
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
        }

        public GetApprovalType(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public GetApprovalType(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetApprovalType(SqlConnection connection, int _id)
            : this(connection) {
            ID = _id;
        }

        /// <summary>
        /// Setter only, so the ID last assigned cannot be read back through this class.
        /// </summary>
        public int ID {
            set {
                SetValue("@ID", value);
            }
        }

    }
}
