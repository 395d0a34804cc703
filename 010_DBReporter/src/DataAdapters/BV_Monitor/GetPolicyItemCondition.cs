/*
 * Binds the bv_monitor.GetPolicyItemCondition procedure name to a PRBase subclass with two Int32
 * inputs, @ID and @PolicyItem. Registration happens in the parameterless constructor. The
 * connection, transaction and value constructors all build on it, so parameters exist before any
 * value is pushed through SetValue.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class GetPolicyItemCondition : PRBase
    {
        public GetPolicyItemCondition()
            : base("bv_monitor.GetPolicyItemCondition")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@PolicyItem", ParameterDirection.Input, "PolicyItem", DbType.Int32, 10, 0, 0);
        }

        public GetPolicyItemCondition(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public GetPolicyItemCondition(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetPolicyItemCondition(SqlConnection connection, int _id, int _policyItem)
            : this(connection)
        {
            ID = _id;
            PolicyItem = _policyItem;
        }

        public int ID { set => SetValue("@ID", value); }
        public int PolicyItem { set => SetValue("@PolicyItem", value); }
    }
}
