/*
 * Pairs "businessview.ChangePolicyPriority" with two Int32 inputs, @policyID and @shift.
 * Constructors chain so both parameters are registered before any connection, transaction or value
 * is set.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class ChangePolicyPriority: PRBase {
        public ChangePolicyPriority()
            : base("businessview.ChangePolicyPriority") {
            AddParameter("@policyID", System.Data.ParameterDirection.Input, "policyID", System.Data.DbType.Int32, 10, 0, 0);
            // shift is a signed Int32, so a negative value passes through as it is. This class
            // applies no range check to either parameter.
            AddParameter("@shift", System.Data.ParameterDirection.Input, "shift", System.Data.DbType.Int32, 10, 0, 0);
        }

        public ChangePolicyPriority(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public ChangePolicyPriority(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Runs the parameterless constructor, then the connection constructor, then assigns both
        /// values in that order. No transaction can be supplied here.
        /// </summary>
        public ChangePolicyPriority(SqlConnection connection, int _policyID, int _shift)
            : this(connection) {
            policyID = _policyID;
            shift = _shift;
        }

        public int policyID {
            set {
                SetValue("@policyID", value);
            }
        }

        public int shift {
            set {
                SetValue("@shift", value);
            }
        }

    }
}
