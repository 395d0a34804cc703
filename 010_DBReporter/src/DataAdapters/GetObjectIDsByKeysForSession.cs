/*
 * Calls reporter.GetObjectIDsByKeysForSession with root-object text, a session ID and a schema
 * name. The text is registered as DbType.Xml but set through a string property, so the string
 * given to RootObjectsStr becomes the XML parameter's value. Every overload registers the three
 * parameters first. The value-taking overload then sets the connection and writes the values in
 * declaration order.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetObjectIDsByKeysForSession : PRBase {
        public GetObjectIDsByKeysForSession() :
            base("reporter.GetObjectIDsByKeysForSession") {
            this.AddParameter("@RootObjectsStr", ParameterDirection.Input, "RootObjectsStr", DbType.Xml, 0, 0, -1);
            this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
            // Of the two adapters for this procedure name, only this one takes @SchemaName.
            // GetObjectIDsByKeysForSession_Reporter registers just the XML text and the session.
            this.AddParameter("@SchemaName", ParameterDirection.Input, "SchemaName", DbType.String, 0, 0, 128);
        }
        public GetObjectIDsByKeysForSession(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetObjectIDsByKeysForSession(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetObjectIDsByKeysForSession(SqlConnection connection, string _rootObjectsStr, int _sessionID, string _schemaName) : this(connection) {
            this.RootObjectsStr = _rootObjectsStr;
            this.SessionID = _sessionID;
            this.SchemaName = _schemaName;
        }
        public string RootObjectsStr {
            set {
                this.SetValue("@RootObjectsStr", value);
            }
        }
        public int SessionID {
            set {
                this.SetValue("@SessionID", value);
            }
        }
        public string SchemaName {
            set {
                this.SetValue("@SchemaName", value);
            }
        }
    }
}
