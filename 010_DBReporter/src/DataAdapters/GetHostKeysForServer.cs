/*
 * Calls reporter.GetHostKeysForServer with one string input, @ServerKey. The parameter is
 * registered once in the parameterless constructor, which each overload reaches before attaching a
 * connection, a transaction or the key.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetHostKeysForServer : PRBase {
        public GetHostKeysForServer() :
            base("reporter.GetHostKeysForServer") {
            this.AddParameter("@ServerKey", ParameterDirection.Input, "ServerKey", DbType.String, 0, 0, 300);
        }
        public GetHostKeysForServer(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetHostKeysForServer(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetHostKeysForServer(SqlConnection connection, string _serverKey) : this(connection) {
            this.ServerKey = _serverKey;
        }
        public string ServerKey {
            set {
                this.SetValue("@ServerKey", value);
            }
        }
    }
}
