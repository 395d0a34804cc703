/*
 * Pairs "businessview.GetIncomingRequestsInfo" with two inputs: an Int32 @RequestStatus and a Byte
 * @ObjectType. The parameterless constructor registers both, and the other constructors chain
 * through it.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class GetIncomingRequestsInfo: PRBase {
        public GetIncomingRequestsInfo()
            : base("businessview.GetIncomingRequestsInfo") {
            AddParameter("@RequestStatus", System.Data.ParameterDirection.Input, "RequestStatus", System.Data.DbType.Int32, 10, 0, 0);
            // ObjectType is a Byte with precision 3, so only values 0 to 255 fit, 255 being the
            // largest three-digit byte. Callers must pass a byte, not the int used by
            // GetIncomingRequestsCountByStatus.
            AddParameter("@ObjectType", System.Data.ParameterDirection.Input, "ObjectType", System.Data.DbType.Byte, 3, 0, 0);
        }

        public GetIncomingRequestsInfo(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public GetIncomingRequestsInfo(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// _objectType is typed byte, so the compiler requires an explicit cast when passing an int
        /// variable.
        /// </summary>
        public GetIncomingRequestsInfo(SqlConnection connection, int _requestStatus, byte _objectType)
            : this(connection) {
            RequestStatus = _requestStatus;
            ObjectType = _objectType;
        }

        public int RequestStatus {
            set {
                SetValue("@RequestStatus", value);
            }
        }

        public byte ObjectType {
            set {
                SetValue("@ObjectType", value);
            }
        }

    }
}
