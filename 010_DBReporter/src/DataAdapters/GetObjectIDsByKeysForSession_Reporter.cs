/*
 * Calls reporter.GetObjectIDsByKeysForSession_Reporter with an XML root-objects value and a
 * session ID, without the schema name its sibling adapter takes. Both parameters are registered in
 * the parameterless constructor. The value-taking overload sets the connection before writing
 * RootObjectsStr and then SessionID.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetObjectIDsByKeysForSession_Reporter : PRBase {
        public GetObjectIDsByKeysForSession_Reporter() :
            base("reporter.GetObjectIDsByKeysForSession_Reporter") {
            this.AddParameter("@RootObjectsStr", ParameterDirection.Input, "RootObjectsStr", DbType.Xml, 0, 0, -1);
            this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }
        public GetObjectIDsByKeysForSession_Reporter(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetObjectIDsByKeysForSession_Reporter(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetObjectIDsByKeysForSession_Reporter(SqlConnection connection, string _rootObjectsStr, int _sessionID) : this(connection) {
            this.RootObjectsStr = _rootObjectsStr;
            this.SessionID = _sessionID;
        }
        /// <summary>
        /// The string goes to an input registered as DbType.Xml, so the text is bound to an
        /// XML-typed parameter.
        /// </summary>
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
    }
}
