/*
 * Builds the three parameters of bv_monitor.AddPolicyItemGroup on PRBase. Constructors chain to
 * the parameterless one before attaching a connection, transaction or values. @ID is declared last
 * as InputOutput, and ID is the only readable property.
 */
using System;
using System.ComponentModel;
using System.Data;
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace DBReporter.DataAdapters.BV_Monitor
{
    /// <summary>
    /// Description of AddPolicyItemGroup.
    /// </summary>
    public sealed class AddPolicyItemGroup : PRBase
    {
        public AddPolicyItemGroup() : base("bv_monitor.AddPolicyItemGroup")
        {
            AddParameter("@PolicyItem", ParameterDirection.Input, "PolicyItem", DbType.Int32, 10, 0, 0);
            AddParameter("@Group", ParameterDirection.Input, "Group", DbType.Int32, 10, 0, 0);
            // InputOutput: the caller's ID is sent in, and the getter reads this same parameter.
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
        }
        
        public AddPolicyItemGroup(SqlConnection connection) : this()
        {
            this.SetConnection(connection);
        }
        
        /// <summary>
        /// Runs this() first, then sets the connection before the transaction.
        /// </summary>
        public AddPolicyItemGroup(SqlConnection connection, SqlTransaction transction) : this()
        {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        
        /// <summary>
        /// Writes PolicyItem, Group and ID in declared order, on a connection with no transaction.
        /// </summary>
        public AddPolicyItemGroup(SqlConnection connection, int _policyItem, int _group, int _id) : this(connection)
        {
            this.PolicyItem = _policyItem;
            this.Group = _group;
            this.ID = _id;
        }
        
        public int PolicyItem
        {
            set
            {
                SetValue("@PolicyItem", value);
            }
        }
        
        public int Group
        {
            set
            {
                SetValue("@Group", value);
            }
        }
        
        public int ID
        {
            get
            {
                // No null check on the cast, so the parameter must hold an int when read.
                return ((int)(GetValue("@ID")));
            }
            set
            {
                SetValue("@ID", value);
            }
        }
    }
}
