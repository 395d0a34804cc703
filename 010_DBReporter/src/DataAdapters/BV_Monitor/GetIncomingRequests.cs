/*
 * Binds the bv_monitor.GetIncomingRequests procedure name and five input parameters to a PRBase
 * subclass. The parameterless constructor registers @ID, @Object, @CompletedBy, @RequestStatus and
 * @PolicyItemGroup. The other constructors chain to it before calling SetConnection or
 * SetTransaction, so the parameter set exists first. Each write-only property forwards its value
 * to SetValue under the same "@" name used at registration, so a renamed parameter has to change
 * in both places.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class GetIncomingRequests : PRBase
    {
        public GetIncomingRequests()
            : base("bv_monitor.GetIncomingRequests")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Object", ParameterDirection.Input, "Object", DbType.Int32, 10, 0, 0);
            // CompletedBy is the only string input here. It passes 300 in the last numeric slot,
            // while the Int32 inputs pass 10 in the first slot and zeros elsewhere.
            AddParameter("@CompletedBy", ParameterDirection.Input, "CompletedBy", DbType.String, 0, 0, 300);
            AddParameter("@RequestStatus", ParameterDirection.Input, "RequestStatus", DbType.Int32, 10, 0, 0);
            AddParameter("@PolicyItemGroup", ParameterDirection.Input, "PolicyItemGroup", DbType.Int32, 10, 0, 0);
        }

        public GetIncomingRequests(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public GetIncomingRequests(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Assigns the five values in the same order the parameters were registered. It goes
        /// through the connection-only constructor, so no transaction is set.
        /// </summary>
        public GetIncomingRequests(SqlConnection connection, int _id, int _object, string _completedBy, int _requestStatus, int _policyItemGroup)
            : this(connection)
        {
            ID = _id;
            // The this qualifier reaches the Object property declared below.
            this.Object = _object;
            CompletedBy = _completedBy;
            RequestStatus = _requestStatus;
            PolicyItemGroup = _policyItemGroup;
        }

        public int ID { set => SetValue("@ID", value); }
        public int Object { set => SetValue("@Object", value); }
        public string CompletedBy { set => SetValue("@CompletedBy", value); }
        public int RequestStatus { set => SetValue("@RequestStatus", value); }
        public int PolicyItemGroup { set => SetValue("@PolicyItemGroup", value); }
    }
}
