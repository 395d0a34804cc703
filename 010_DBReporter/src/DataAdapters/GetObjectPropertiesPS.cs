/*
 * Calls reporter.GetObjectPropertiesPS for one object key within one session. The string
 * @ObjectKey and the Int32 @SessionID are registered before any overload attaches a connection.
 * The value-taking overload writes the key before the session ID.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetObjectPropertiesPS : PRBase {
        public GetObjectPropertiesPS() :
            base("reporter.GetObjectPropertiesPS") {
            // ObjectKey takes 300 in its last slot, the figure used for the other key and name
            // strings in these adapters, against -1 for the long text inputs.
            this.AddParameter("@ObjectKey", ParameterDirection.Input, "ObjectKey", DbType.String, 0, 0, 300);
            this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }
        public GetObjectPropertiesPS(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetObjectPropertiesPS(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetObjectPropertiesPS(SqlConnection connection, string _objectKey, int _sessionID) : this(connection) {
            this.ObjectKey = _objectKey;
            this.SessionID = _sessionID;
        }
        public string ObjectKey {
            set {
                this.SetValue("@ObjectKey", value);
            }
        }
        public int SessionID {
            set {
                this.SetValue("@SessionID", value);
            }
        }
    }
}
