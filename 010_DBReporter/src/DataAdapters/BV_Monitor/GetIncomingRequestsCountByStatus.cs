/*
 * Binds the bv_monitor.GetIncomingRequestsCountByStatus procedure name and three Int32 inputs,
 * @RequestStatus, @ObjectType and @Category, to a PRBase subclass. Registration happens in the
 * parameterless constructor, which every other constructor chains to. Connection and transaction
 * are applied only after the parameters exist. The write-only properties route each value to
 * SetValue by its "@" name.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class GetIncomingRequestsCountByStatus : PRBase
    {
        public GetIncomingRequestsCountByStatus()
            : base("bv_monitor.GetIncomingRequestsCountByStatus")
        {
            AddParameter("@RequestStatus", ParameterDirection.Input, "RequestStatus", DbType.Int32, 10, 0, 0);
            AddParameter("@ObjectType", ParameterDirection.Input, "ObjectType", DbType.Int32, 10, 0, 0);
            AddParameter("@Category", ParameterDirection.Input, "Category", DbType.Int32, 10, 0, 0);
        }

        public GetIncomingRequestsCountByStatus(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public GetIncomingRequestsCountByStatus(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Chains to the connection constructor, so the three parameters already exist when the
        /// property setters call SetValue. No transaction is attached on this path.
        /// </summary>
        public GetIncomingRequestsCountByStatus(SqlConnection connection, int _requestStatus, int _objectType, int _category)
            : this(connection)
        {
            RequestStatus = _requestStatus;
            ObjectType = _objectType;
            Category = _category;
        }

        public int RequestStatus { set => SetValue("@RequestStatus", value); }
        public int ObjectType { set => SetValue("@ObjectType", value); }
        public int Category { set => SetValue("@Category", value); }
    }
}
