/*
 * Calls reporter.GetObjectsFromRootWithName with three Int32 inputs: a chain ID, a single root ID
 * and a session ID. Unlike GetObjectPropertiesFromRootXml, the root here is one integer rather
 * than XML text. Each overload registers the three parameters first, and the value-taking overload
 * writes them in registration order after setting the connection.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetObjectsFromRootWithName : PRBase {
        public GetObjectsFromRootWithName() :
            base("reporter.GetObjectsFromRootWithName") {
            // Each Int32 is registered with 10, the digit count of 2147483647.
            this.AddParameter("@ChainID", ParameterDirection.Input, "ChainID", DbType.Int32, 10, 0, 0);
            this.AddParameter("@RootID", ParameterDirection.Input, "RootID", DbType.Int32, 10, 0, 0);
            this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
        }
        public GetObjectsFromRootWithName(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetObjectsFromRootWithName(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetObjectsFromRootWithName(SqlConnection connection, int _chainID, int _rootID, int _sessionID) : this(connection) {
            this.ChainID = _chainID;
            this.RootID = _rootID;
            this.SessionID = _sessionID;
        }
        public int ChainID {
            set {
                this.SetValue("@ChainID", value);
            }
        }
        public int RootID {
            set {
                this.SetValue("@RootID", value);
            }
        }
        public int SessionID {
            set {
                this.SetValue("@SessionID", value);
            }
        }
    }
}
