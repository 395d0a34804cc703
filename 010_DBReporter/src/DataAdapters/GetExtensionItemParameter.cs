/*
 * Calls reporter.GetExtensionItemParameter with two Int32 inputs. The parameterless constructor
 * registers @ExtensionItem and @Id, and every other overload chains to it first. The write-only
 * properties forward values to SetValue under those same names, so they always find their entries
 * registered.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetExtensionItemParameter : PRBase {
        public GetExtensionItemParameter() :
            base("reporter.GetExtensionItemParameter") {
            // The 10 passed for Int32 equals the digit count of its largest value, 2147483647.
            this.AddParameter("@ExtensionItem", ParameterDirection.Input, "ExtensionItem", DbType.Int32, 10, 0, 0);
            this.AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Int32, 10, 0, 0);
        }
        public GetExtensionItemParameter(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetExtensionItemParameter(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetExtensionItemParameter(SqlConnection connection, int _extensionItem, int _id) : this(connection) {
            this.ExtensionItem = _extensionItem;
            this.Id = _id;
        }
        public int ExtensionItem {
            set {
                this.SetValue("@ExtensionItem", value);
            }
        }
        public int Id {
            set {
                this.SetValue("@Id", value);
            }
        }
    }
}
