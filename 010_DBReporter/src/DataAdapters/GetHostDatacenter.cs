/*
 * Calls reporter.GetHostDatacenter with a single Int32 session ID. Every constructor chains to the
 * parameterless one, so @SessionID is registered before a connection, transaction or value is
 * applied.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetHostDatacenter : PRBase {
        public GetHostDatacenter() :
            base("reporter.GetHostDatacenter") {
            this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }
        public GetHostDatacenter(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        /// <summary>
        /// To run inside a transaction, use this overload and assign SessionID afterwards, because
        /// the session overload takes no transaction.
        /// </summary>
        public GetHostDatacenter(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetHostDatacenter(SqlConnection connection, int _sessionID) : this(connection) {
            this.SessionID = _sessionID;
        }
        public int SessionID {
            set {
                this.SetValue("@SessionID", value);
            }
        }
    }
}
