/*
 * Calls reporter.GetExtensionParameterType with a single string input, @ParameterName. The
 * parameter is registered before any overload sets the connection or the value. ParameterName is
 * write-only, so the class cannot read the value back.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetExtensionParameterType : PRBase {
        public GetExtensionParameterType() :
            base("reporter.GetExtensionParameterType") {
            this.AddParameter("@ParameterName", ParameterDirection.Input, "ParameterName", DbType.String, 0, 0, 300);
        }
        public GetExtensionParameterType(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetExtensionParameterType(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        /// <summary>
        /// No overload accepts both a transaction and a parameter value. Inside a transaction,
        /// build with the two-argument overload and then assign ParameterName.
        /// </summary>
        public GetExtensionParameterType(SqlConnection connection, string _parameterName) : this(connection) {
            this.ParameterName = _parameterName;
        }
        public string ParameterName {
            set {
                this.SetValue("@ParameterName", value);
            }
        }
    }
}
