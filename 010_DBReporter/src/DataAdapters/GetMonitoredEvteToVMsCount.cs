/*
 * Calls reporter.GetMonitoredEvteToVMsCount and exposes its InputOutput Int32 @result through the
 * result property. That property writes through SetValue and reads back whatever GetValue holds
 * for @result.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetMonitoredEvteToVMsCount : PRBase {
        public GetMonitoredEvteToVMsCount() :
            base("reporter.GetMonitoredEvteToVMsCount") {
            this.AddParameter("@result", ParameterDirection.InputOutput, "result", DbType.Int32, 10, 0, 0);
        }
        public GetMonitoredEvteToVMsCount(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetMonitoredEvteToVMsCount(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        /// <summary>
        /// Passing _result only seeds the InputOutput parameter with a starting value.
        /// </summary>
        public GetMonitoredEvteToVMsCount(SqlConnection connection, int _result) : this(connection) {
            this.result = _result;
        }
        public int result {
            set {
                this.SetValue("@result", value);
            }
            // The int cast throws if GetValue yields DBNull or another boxed type.
            get {
                return ((int)(this.GetValue("@result")));
            }
        }
    }
}
