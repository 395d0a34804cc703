/*
 * Calls reporter.GetObjectIDsAndKeys with an Int32 starting ID and a schema name. Both inputs are
 * registered before any overload sets the connection. The value-taking overload writes StartID and
 * then SchemaName through setters that forward to SetValue under the registered names.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetObjectIDsAndKeys : PRBase {
        public GetObjectIDsAndKeys() :
            base("reporter.GetObjectIDsAndKeys") {
            this.AddParameter("@StartID", ParameterDirection.Input, "StartID", DbType.Int32, 10, 0, 0);
            // SchemaName is registered with 128 in its last slot, the same figure every SchemaName
            // in these adapters uses, against 300 for keys and names.
            this.AddParameter("@SchemaName", ParameterDirection.Input, "SchemaName", DbType.String, 0, 0, 128);
        }
        public GetObjectIDsAndKeys(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetObjectIDsAndKeys(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetObjectIDsAndKeys(SqlConnection connection, int _startID, string _schemaName) : this(connection) {
            this.StartID = _startID;
            this.SchemaName = _schemaName;
        }
        public int StartID {
            set {
                this.SetValue("@StartID", value);
            }
        }
        public string SchemaName {
            set {
                this.SetValue("@SchemaName", value);
            }
        }
    }
}
