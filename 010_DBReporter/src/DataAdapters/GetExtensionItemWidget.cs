/*
 * Calls reporter.GetExtensionItemWidget with a Name string and an ExtensionItem integer. The
 * parameters are registered in the parameterless constructor. The value-taking overload chains
 * through the connection overload, so the connection is set before Name and then ExtensionItem are
 * written through SetValue.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetExtensionItemWidget : PRBase {
        public GetExtensionItemWidget() :
            base("reporter.GetExtensionItemWidget") {
            // Name is registered with -1 in its last argument, where other string parameters in
            // these adapters use 300 or 128.
            this.AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, -1);
            this.AddParameter("@ExtensionItem", ParameterDirection.Input, "ExtensionItem", DbType.Int32, 10, 0, 0);
        }
        public GetExtensionItemWidget(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetExtensionItemWidget(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetExtensionItemWidget(SqlConnection connection, string _name, int _extensionItem) : this(connection) {
            this.Name = _name;
            this.ExtensionItem = _extensionItem;
        }
        public string Name {
            set {
                this.SetValue("@Name", value);
            }
        }
        public int ExtensionItem {
            set {
                this.SetValue("@ExtensionItem", value);
            }
        }
    }
}
