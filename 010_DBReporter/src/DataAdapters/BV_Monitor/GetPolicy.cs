/*
 * Binds the bv_monitor.GetPolicy procedure name to a PRBase subclass with four inputs: Int32 @ID,
 * @ApprovalType and @RootObject, and Boolean @Enabled. The parameterless constructor registers
 * them, and the connection and transaction constructors chain to it. The value constructor chains
 * through the connection form and then assigns each property, each of which calls SetValue with
 * its parameter name.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class GetPolicy : PRBase
    {
        public GetPolicy()
            : base("bv_monitor.GetPolicy")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@ApprovalType", ParameterDirection.Input, "ApprovalType", DbType.Int32, 10, 0, 0);
            AddParameter("@RootObject", ParameterDirection.Input, "RootObject", DbType.Int32, 10, 0, 0);
            // The Boolean parameter passes zeros in all three numeric slots, unlike the Int32
            // ones, which pass 10 first.
            AddParameter("@Enabled", ParameterDirection.Input, "Enabled", DbType.Boolean, 0, 0, 0);
        }

        public GetPolicy(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public GetPolicy(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// A bool argument always sends a concrete true or false through Enabled; this class offers
        /// no way to leave it unset once this constructor is used.
        /// </summary>
        public GetPolicy(SqlConnection connection, int _id, int _approvalType, int _rootObject, bool _enabled)
            : this(connection)
        {
            ID = _id;
            ApprovalType = _approvalType;
            RootObject = _rootObject;
            Enabled = _enabled;
        }

        public int ID { set => SetValue("@ID", value); }
        public int ApprovalType { set => SetValue("@ApprovalType", value); }
        public int RootObject { set => SetValue("@RootObject", value); }
        public bool Enabled { set => SetValue("@Enabled", value); }
    }
}
