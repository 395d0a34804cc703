/*
 * Pairs "businessview.GetIncomingRequests" with five input parameters: four Int32 and one string.
 * The parameterless constructor registers all five, and the connection, transaction and value
 * constructors chain through it. Every property is write-only, so once set, values cannot be read
 * back from the object.
 */
using System;
using System.Data;
using Cyleno.VBR.SqlDBAdapter;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BusinessView {
    public sealed class GetIncomingRequests: PRBase {
        public GetIncomingRequests()
            : base("businessview.GetIncomingRequests") {
            AddParameter("@ID", System.Data.ParameterDirection.Input, "ID", System.Data.DbType.Int32, 10, 0, 0);
            AddParameter("@Object", System.Data.ParameterDirection.Input, "Object", System.Data.DbType.Int32, 10, 0, 0);
            // CompletedBy is the only string parameter here, with length 300 in the last slot. The
            // other four use the Int32 precision 10.
            AddParameter("@CompletedBy", System.Data.ParameterDirection.Input, "CompletedBy", System.Data.DbType.String, 0, 0, 300);
            AddParameter("@RequestStatus", System.Data.ParameterDirection.Input, "RequestStatus", System.Data.DbType.Int32, 10, 0, 0);
            AddParameter("@PolicyItemPartitionMember", System.Data.ParameterDirection.Input, "PolicyItemPartitionMember", System.Data.DbType.Int32, 10, 0, 0);
        }

        public GetIncomingRequests(SqlConnection connection)
            : this() {
            SetConnection(connection);
        }

        public GetIncomingRequests(SqlConnection connection, SqlTransaction transction)
            : this() {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Assigns the five values in the same order they were registered. No transaction can be
        /// supplied through this overload.
        /// </summary>
        public GetIncomingRequests(SqlConnection connection, int _id, int _object, string _completedBy, int _requestStatus, int _policyItemPartitionMember)
            : this(connection) {
            ID = _id;
            Object = _object;
            CompletedBy = _completedBy;
            RequestStatus = _requestStatus;
            PolicyItemPartitionMember = _policyItemPartitionMember;
        }

        public int ID {
            set {
                SetValue("@ID", value);
            }
        }

        public int Object {
            set {
                SetValue("@Object", value);
            }
        }

        public string CompletedBy {
            set {
                SetValue("@CompletedBy", value);
            }
        }

        public int RequestStatus {
            set {
                SetValue("@RequestStatus", value);
            }
        }

        public int PolicyItemPartitionMember {
            set {
                SetValue("@PolicyItemPartitionMember", value);
            }
        }

    }
}
