/*
 * Calls reporter.GetObjectPropertiesByObjIds with object IDs carried in one string, a session ID
 * and a schema name. It registers the same three parameters, types and order as GetObjectsByObjIds
 * and differs only in the procedure it names. All setters are write-only and forward to SetValue
 * under the names given to AddParameter.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetObjectPropertiesByObjIds : PRBase {
        public GetObjectPropertiesByObjIds() :
            base("reporter.GetObjectPropertiesByObjIds") {
            // ObjectIDs is a plain DbType.String with -1 in its last slot, so all IDs travel as a
            // single text value. This class neither formats nor checks them.
            this.AddParameter("@ObjectIDs", ParameterDirection.Input, "ObjectIDs", DbType.String, 0, 0, -1);
            this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
            this.AddParameter("@SchemaName", ParameterDirection.Input, "SchemaName", DbType.String, 0, 0, 128);
        }
        public GetObjectPropertiesByObjIds(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetObjectPropertiesByObjIds(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetObjectPropertiesByObjIds(SqlConnection connection, string _objectIDs, int _sessionID, string _schemaName) : this(connection) {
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
