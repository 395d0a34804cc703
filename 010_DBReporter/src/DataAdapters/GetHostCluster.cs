/*
 * Calls reporter.GetHostCluster for one session, passed as the Int32 input @SessionID. The
 * parameter is registered in the parameterless constructor that every overload reaches. The
 * session overload sets the connection before the ID.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetHostCluster : PRBase {
        public GetHostCluster() :
            base("reporter.GetHostCluster") {
            this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }
        public GetHostCluster(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetHostCluster(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetHostCluster(SqlConnection connection, int _sessionID) : this(connection) {
            this.SessionID = _sessionID;
        }
        /// <summary>
        /// This property is write-only: the value goes straight to SetValue and cannot be read back
        /// through this class.
        /// </summary>
        public int SessionID {
            set {
                this.SetValue("@SessionID", value);
            }
        }
    }
}
