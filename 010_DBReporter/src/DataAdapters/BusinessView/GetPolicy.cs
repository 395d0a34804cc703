/*
 * Pairs "businessview.GetPolicy" with four inputs: three Int32 and one Boolean. The parameterless
 * constructor registers all four, and each other constructor chains through it before applying a
 * connection, transaction or values. All properties are write-only.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class GetPolicy: PRBase {
        public GetPolicy()
            : base("businessview.GetPolicy") {
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
            AddParameter("@ApprovalType", System.Data.ParameterDirection.Input, "ApprovalType", System.Data.DbType.Int32, 10, 0, 0);
            AddParameter("@RootObject", System.Data.ParameterDirection.Input, "RootObject", System.Data.DbType.Int32, 10, 0, 0);
            // @Enabled is Boolean with zeros in all three numeric slots, the same as the DateTime
            // parameter in AddPolicyItemCondition.
            AddParameter("@Enabled", System.Data.ParameterDirection.Input, "Enabled", System.Data.DbType.Boolean, 0, 0, 0);
        }

        public GetPolicy(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public GetPolicy(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Every value must be supplied, including the bool, which cannot be omitted or null here.
        /// It sets the four values in registration order after the connection constructor.
        /// </summary>
        public GetPolicy(SqlConnection connection, int _id, int _approvalType, int _rootObject, bool _enabled)
            : this(connection) {
            ID = _id;
            ApprovalType = _approvalType;
            RootObject = _rootObject;
            Enabled = _enabled;
        }

        public int ID {
            set {
                SetValue("@ID", value);
            }
        }

        public int ApprovalType {
            set {
                SetValue("@ApprovalType", value);
            }
        }

        public int RootObject {
            set {
                SetValue("@RootObject", value);
            }
        }

        public bool Enabled {
            set {
                SetValue("@Enabled", value);
            }
        }

    }
}
