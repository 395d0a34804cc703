/*
 * Pairs "businessview.GetIncomingRequestsCountByStatus" with three Int32 inputs: @RequestStatus,
 * @ObjectType and @Partition. Constructors chain through the parameterless one so all three exist
 * before any connection, transaction or value is applied.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class GetIncomingRequestsCountByStatus: PRBase {
        public GetIncomingRequestsCountByStatus()
            : base("businessview.GetIncomingRequestsCountByStatus") {
            AddParameter("@RequestStatus", System.Data.ParameterDirection.Input, "RequestStatus", System.Data.DbType.Int32, 10, 0, 0);
            AddParameter("@ObjectType", System.Data.ParameterDirection.Input, "ObjectType", System.Data.DbType.Int32, 10, 0, 0);
            // @ObjectType is declared Int32 here, whereas GetIncomingRequestsInfo declares a
            // parameter of the same name as Byte. The two classes therefore take different C#
            // types for it.
            AddParameter("@Partition", System.Data.ParameterDirection.Input, "Partition", System.Data.DbType.Int32, 10, 0, 0);
        }

        public GetIncomingRequestsCountByStatus(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public GetIncomingRequestsCountByStatus(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Sets the three values in registration order after chaining to the connection
        /// constructor. No transaction is attached on this path.
        /// </summary>
        public GetIncomingRequestsCountByStatus(SqlConnection connection, int _requestStatus, int _objectType, int _partition)
            : this(connection) {
            RequestStatus = _requestStatus;
            ObjectType = _objectType;
            Partition = _partition;
        }

        public int RequestStatus {
            set {
                SetValue("@RequestStatus", value);
            }
        }

        /// <summary>
        /// Accepts any int. This class does not narrow it to the byte range used by
        /// GetIncomingRequestsInfo.
        /// </summary>
        public int ObjectType {
            set {
                SetValue("@ObjectType", value);
            }
        }

        public int Partition {
            set {
                SetValue("@Partition", value);
            }
        }

    }
}
