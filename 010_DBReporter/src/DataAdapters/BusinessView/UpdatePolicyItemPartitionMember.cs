/*
 * Builds the three Int32 parameters of businessview.UpdatePolicyItemPartitionMember on PRBase,
 * with a write-only setter for each. Constructors chain to the parameterless one before a
 * connection, transaction or values are applied. Unlike the bv_monitor Add classes, @ID is
 * Input-only, so ID has no getter and nothing is read back.
 */
using System;
using System.ComponentModel;
using System.Data;
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace DBReporter.DataAdapters.BusinessView
{
    /// <summary>
    /// Description of UpdatePolicyItemPartitionMember.
    /// </summary>
    public sealed class UpdatePolicyItemPartitionMember : PRBase
    {
        public UpdatePolicyItemPartitionMember() : base("businessview.UpdatePolicyItemPartitionMember")
        {
            // Input rather than InputOutput, so the ID is only sent in.
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@PolicyItem", ParameterDirection.Input, "PolicyItem", DbType.Int32, 10, 0, 0);
            AddParameter("@PartitionMember", ParameterDirection.Input, "PartitionMember", DbType.Int32, 10, 0, 0);
        }
        
        public UpdatePolicyItemPartitionMember(SqlConnection connection) : this()
        {
            this.SetConnection(connection);
        }
        
        /// <summary>
        /// Runs this() first, then attaches the connection and then the transaction.
        /// </summary>
        public UpdatePolicyItemPartitionMember(SqlConnection connection, SqlTransaction transction) : this()
        {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        
        /// <summary>
        /// Writes ID, PolicyItem and PartitionMember on a connection with no transaction attached.
        /// </summary>
        public UpdatePolicyItemPartitionMember(SqlConnection connection, int _id, int _policyItem, int _partitionMember) : this(connection)
        {
            this.ID = _id;
            this.PolicyItem = _policyItem;
            this.PartitionMember = _partitionMember;
        }
        
        public int ID
        {
            set
            {
                SetValue("@ID", value);
            }
        }
        
        public int PolicyItem
        {
            set
            {
                SetValue("@PolicyItem", value);
            }
        }
        
        public int PartitionMember
        {
            set
            {
                SetValue("@PartitionMember", value);
            }
        }
    }
}
