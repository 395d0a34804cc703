/*
 * Calls reporter.GetLastSession filtered by an Int32 task type. Construction registers @TaskType
 * first. The task-type overload then sets the connection and only afterwards writes TaskType, so
 * the parameter already exists when its value is assigned.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetLastSession : PRBase {
        public GetLastSession() :
            base("reporter.GetLastSession") {
            // The 10 matches the digit count of the largest Int32, 2147483647.
            this.AddParameter("@TaskType", ParameterDirection.Input, "TaskType", DbType.Int32, 10, 0, 0);
        }
        public GetLastSession(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetLastSession(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetLastSession(SqlConnection connection, int _taskType) : this(connection) {
            this.TaskType = _taskType;
        }
        public int TaskType {
            set {
                this.SetValue("@TaskType", value);
            }
        }
    }
}
