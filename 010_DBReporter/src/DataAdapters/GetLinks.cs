/*
 * Calls reporter.GetLinks for a date range given by two DateTime inputs, @StartDate and @EndDate.
 * Both are registered in the parameterless constructor. The range overload attaches the connection
 * first and then assigns the start before the end.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters {
    public sealed class GetLinks : PRBase {
        public GetLinks() :
            base("reporter.GetLinks") {
            // The DateTime parameters are registered with zeros in all three trailing numeric
            // slots, unlike the Int32 and string parameters.
            this.AddParameter("@StartDate", ParameterDirection.Input, "StartDate", DbType.DateTime, 0, 0, 0);
            this.AddParameter("@EndDate", ParameterDirection.Input, "EndDate", DbType.DateTime, 0, 0, 0);
        }
        public GetLinks(SqlConnection connection) : this() {
            this.SetConnection(connection);
        }
        public GetLinks(SqlConnection connection, SqlTransaction transction) : this() {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        public GetLinks(SqlConnection connection, DateTime _startDate, DateTime _endDate) : this(connection) {
            this.StartDate = _startDate;
            this.EndDate = _endDate;
        }
        /// <summary>
        /// Both date properties are write-only. Nothing in this class checks that StartDate
        /// precedes EndDate, so that ordering is up to the caller or the procedure.
        /// </summary>
        public System.DateTime StartDate {
            set {
                this.SetValue("@StartDate", value);
            }
        }
        public System.DateTime EndDate {
            set {
                this.SetValue("@EndDate", value);
            }
        }
    }
}
