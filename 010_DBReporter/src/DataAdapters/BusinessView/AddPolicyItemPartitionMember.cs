/*
 * Pairs "businessview.AddPolicyItemPartitionMember" with two Int32 inputs and an InputOutput @ID.
 * Every constructor chains through the parameterless one, which registers all three parameters
 * before a connection, transaction or value is applied.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class AddPolicyItemPartitionMember: PRBase {
        public AddPolicyItemPartitionMember()
            : base("businessview.AddPolicyItemPartitionMember") {
            AddParameter("@PolicyItem", System.Data.ParameterDirection.Input, "PolicyItem", System.Data.DbType.Int32, 10, 0, 0);
            AddParameter("@PartitionMember", System.Data.ParameterDirection.Input, "PartitionMember", System.Data.DbType.Int32, 10, 0, 0);
            // @ID is registered last here, and unlike the other two it is InputOutput, so the ID
            // getter below can read a value returned through it.
            AddParameter("@ID", System.Data.ParameterDirection.InputOutput, "ID", System.Data.DbType.Int32, 10, 0, 0);
        }

        public AddPolicyItemPartitionMember(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public AddPolicyItemPartitionMember(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Values are set after chaining to the connection constructor, so no transaction is
        /// attached. With a transaction, use the two-argument constructor and set the properties
        /// afterwards.
        /// </summary>
        public AddPolicyItemPartitionMember(SqlConnection connection, int _policyItem, int _partitionMember, int _id)
            : this(connection) {
            PolicyItem = _policyItem;
            PartitionMember = _partitionMember;
            ID = _id;
        }

        public int PolicyItem {
            set {
                SetValue("@PolicyItem", value);
            }
        }

        public int PartitionMember {
            set {
                SetValue("@PartitionMember", value);
            }
        }

        public int ID {
            get {
                return (int)GetValue("@ID");
            }
            set {
                SetValue("@ID", value);
            }
        }

    }
}
