/*
 * Calls reporter.GetExtensionModule with four inputs: an integer Id, two strings and a byte module
 * type. The constructor registers all four in that order. The value-taking overload attaches the
 * connection first and then writes each value through its setter. Each setter keys SetValue by the
 * same parameter name that AddParameter used, so renaming a parameter means changing it in both
 * places.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetExtensionModule : PRBase {
        public GetExtensionModule() :
            base("reporter.GetExtensionModule") {
            this.AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Int32, 10, 0, 0);
            this.AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 300);
            this.AddParameter("@UID", ParameterDirection.Input, "UID", DbType.String, 0, 0, 300);
            // Byte is registered with 3 in the slot where Int32 gets 10, matching the digits of
            // 255 against those of 2147483647.
            this.AddParameter("@ExtensionModuleType", ParameterDirection.Input, "ExtensionModuleType", DbType.Byte, 3, 0, 0);
        }
        public GetExtensionModule(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetExtensionModule(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetExtensionModule(SqlConnection connection, int _id, string _name, string _uid, byte _extensionModuleType) : this(connection) {
            this.Id = _id;
            this.Name = _name;
            this.UID = _uid;
            this.ExtensionModuleType = _extensionModuleType;
        }
        public int Id {
            set {
                this.SetValue("@Id", value);
            }
        }
        public string Name {
            set {
                this.SetValue("@Name", value);
            }
        }
        public string UID {
            set {
                this.SetValue("@UID", value);
            }
        }
        public byte ExtensionModuleType {
            set {
                this.SetValue("@ExtensionModuleType", value);
            }
        }
    }
}
