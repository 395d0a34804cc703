/*
 * Binds the bv_monitor.GetIncomingRequestsInfo procedure name to a PRBase subclass with two
 * inputs, an Int32 @RequestStatus and a Byte @ObjectType. The constructors register both
 * parameters first through the parameterless form, then set the connection and, when given, the
 * transaction.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class GetIncomingRequestsInfo : PRBase
    {
        public GetIncomingRequestsInfo()
            : base("bv_monitor.GetIncomingRequestsInfo")
        {
            AddParameter("@RequestStatus", ParameterDirection.Input, "RequestStatus", DbType.Int32, 10, 0, 0);
            // ObjectType is registered as DbType.Byte with 3 in the first numeric slot. Its
            // property and constructor argument are therefore byte, and callers holding an int
            // must cast to a value from 0 to 255.
            AddParameter("@ObjectType", ParameterDirection.Input, "ObjectType", DbType.Byte, 3, 0, 0);
        }

        public GetIncomingRequestsInfo(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public GetIncomingRequestsInfo(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetIncomingRequestsInfo(SqlConnection connection, int _requestStatus, byte _objectType)
            : this(connection)
        {
            RequestStatus = _requestStatus;
            ObjectType = _objectType;
        }

        public int RequestStatus { set => SetValue("@RequestStatus", value); }
        public byte ObjectType { set => SetValue("@ObjectType", value); }
    }
}
