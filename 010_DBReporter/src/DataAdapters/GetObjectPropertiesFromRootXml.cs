/*
 * Calls reporter.GetObjectPropertiesFromRootXml with a chain ID, an XML value of root IDs, a
 * session ID and a Boolean business-view flag. The parameterless constructor registers the four in
 * that order. The value-taking overload attaches the connection before writing them in the same
 * order through write-only setters.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetObjectPropertiesFromRootXml : PRBase {
        public GetObjectPropertiesFromRootXml() :
            base("reporter.GetObjectPropertiesFromRootXml") {
            this.AddParameter("@ChainID", ParameterDirection.Input, "ChainID", DbType.Int32, 10, 0, 0);
            // RootIDXml is registered as DbType.Xml but set from a string, so the caller supplies
            // the XML as text.
            this.AddParameter("@RootIDXml", ParameterDirection.Input, "RootIDXml", DbType.Xml, 0, 0, -1);
            this.AddParameter("@SessionID", ParameterDirection.Input, "SessionID", DbType.Int32, 10, 0, 0);
            // The flag is registered as DbType.Boolean with zeros in the numeric slots. The bool
            // setter passes true or false straight to SetValue.
            this.AddParameter("@WithBusinessView", ParameterDirection.Input, "WithBusinessView", DbType.Boolean, 0, 0, 0);
        }
        public GetObjectPropertiesFromRootXml(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetObjectPropertiesFromRootXml(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetObjectPropertiesFromRootXml(SqlConnection connection, int _chainID, string _rootIDXml, int _sessionID, bool _withBusinessView) : this(connection) {
            this.ChainID = _chainID;
            this.RootIDXml = _rootIDXml;
            this.SessionID = _sessionID;
            this.WithBusinessView = _withBusinessView;
        }
        public int ChainID {
            set {
                this.SetValue("@ChainID", value);
            }
        }
        public string RootIDXml {
            set {
                this.SetValue("@RootIDXml", value);
            }
        }
        public int SessionID {
            set {
                this.SetValue("@SessionID", value);
            }
        }
        public bool WithBusinessView {
            set {
                this.SetValue("@WithBusinessView", value);
            }
        }
    }
}
