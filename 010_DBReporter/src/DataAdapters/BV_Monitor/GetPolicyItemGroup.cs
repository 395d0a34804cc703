/*
 * Binds the bv_monitor.GetPolicyItemGroup procedure name to a PRBase subclass with three Int32
 * inputs, @ID, @PolicyItem and @Group. The constructors register these first, then apply
 * connection and optional transaction. Values reach the parameters only through the write-only
 * properties, each keyed by its "@" name.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class GetPolicyItemGroup : PRBase
    {
        public GetPolicyItemGroup()
            : base("bv_monitor.GetPolicyItemGroup")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@PolicyItem", ParameterDirection.Input, "PolicyItem", DbType.Int32, 10, 0, 0);
            AddParameter("@Group", ParameterDirection.Input, "Group", DbType.Int32, 10, 0, 0);
        }

        public GetPolicyItemGroup(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public GetPolicyItemGroup(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Goes through the connection constructor, so the three parameters are already registered
        /// when ID, PolicyItem and Group are assigned. No transaction is set here.
        /// </summary>
        public GetPolicyItemGroup(SqlConnection connection, int _id, int _policyItem, int _group)
            : this(connection)
        {
            ID = _id;
            PolicyItem = _policyItem;
            this.Group = _group;
        }

        public int ID { set => SetValue("@ID", value); }
        public int PolicyItem { set => SetValue("@PolicyItem", value); }
        public int Group { set => SetValue("@Group", value); }
    }
}
