/*
 * Pairs "businessview.DeletePolicyItemPartitionMember" with three Int32 inputs. The parameter list
 * and order mirror AddPolicyItemPartitionMember, but @ID is plain Input here, so ID has a setter
 * only. Every constructor chains through the parameterless one, which registers all three
 * parameters.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class DeletePolicyItemPartitionMember: PRBase {
        public DeletePolicyItemPartitionMember()
            : base("businessview.DeletePolicyItemPartitionMember") {
            AddParameter("@PolicyItem", System.Data.ParameterDirection.Input, "PolicyItem", System.Data.DbType.Int32, 10, 0, 0);
            AddParameter("@PartitionMember", System.Data.ParameterDirection.Input, "PartitionMember", System.Data.DbType.Int32, 10, 0, 0);
            // Declared Input rather than InputOutput, so the value set on ID is sent in and
            // nothing is read back.
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
        }

        public DeletePolicyItemPartitionMember(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public DeletePolicyItemPartitionMember(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Takes the same three values in the same order as the matching
        /// AddPolicyItemPartitionMember constructor. No overload combines them with a transaction.
        /// </summary>
        public DeletePolicyItemPartitionMember(SqlConnection connection, int _policyItem, int _partitionMember, int _id)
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
            set {
                SetValue("@ID", value);
            }
        }

    }
}
