/*
 * Calls reporter.GetObjectContentPS with a chain ID, a root-objects string and a session ID. The
 * parameterless constructor registers the three in that order. The value-taking overload attaches
 * the connection and then writes them in the same order through write-only setters keyed by the
 * registered names.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetObjectContentPS : PRBase {
        public GetObjectContentPS() :
            base("reporter.GetObjectContentPS") {
            this.AddParameter("@ChainID", ParameterDirection.Input, "ChainID", DbType.Int32, 10, 0, 0);
            // RootObjectsStr is registered here as DbType.String with -1 in its last slot.
            // GetObjectIDsByKeysForSession registers its RootObjectsStr as DbType.Xml, so the same
            // text is bound under different DbTypes in the two adapters.
            this.AddParameter("@RootObjectsStr", ParameterDirection.Input, "RootObjectsStr", DbType.String, 0, 0, -1);
            this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }
        public GetObjectContentPS(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetObjectContentPS(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetObjectContentPS(SqlConnection connection, int _chainID, string _rootObjectsStr, int _sessionID) : this(connection) {
            this.ChainID = _chainID;
            this.RootObjectsStr = _rootObjectsStr;
            this.SessionID = _sessionID;
        }
        public int ChainID {
            set {
                this.SetValue("@ChainID", value);
            }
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
    }
}
