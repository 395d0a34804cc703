/*
 * Calls reporter.GetObjectsByObjIds with object IDs packed into one string, a session ID and a
 * schema name. The constructor registers the three inputs, and the connection overloads attach a
 * connection and optionally a transaction. The value-taking overload sets the connection, then
 * writes the IDs, session and schema in that order.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetObjectsByObjIds : PRBase {
        public GetObjectsByObjIds() :
            base("reporter.GetObjectsByObjIds") {
            this.AddParameter("@ObjectIDs", ParameterDirection.Input, "ObjectIDs", DbType.String, 0, 0, -1);
            this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
            this.AddParameter("@SchemaName", ParameterDirection.Input, "SchemaName", DbType.String, 0, 0, 128);
        }
        public GetObjectsByObjIds(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetObjectsByObjIds(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        /// <summary>
        /// No overload takes both a transaction and these values. Inside a transaction, build with
        /// the transaction overload and assign the three properties afterwards.
        /// </summary>
        public GetObjectsByObjIds(SqlConnection connection, string _objectIDs, int _sessionID, string _schemaName) : this(connection) {
            this.ObjectIDs = _objectIDs;
            this.SessionID = _sessionID;
            this.SchemaName = _schemaName;
        }
        public string ObjectIDs {
            set {
                this.SetValue("@ObjectIDs", value);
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
