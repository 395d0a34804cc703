/*
 * Wraps reporter.GetAssignedRolesFromReport around a single Int32 input, @report_id, which is
 * registered in the parameterless constructor that all the others call first.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetAssignedRolesFromReport procedure
    /// </summary>
    public sealed class GetAssignedRolesFromReport : PRBase
    {

        public GetAssignedRolesFromReport()
            : base("reporter.GetAssignedRolesFromReport")
        {
            AddParameter("@report_id", ParameterDirection.Input, "report_id", DbType.Int32, 10, 0, 0);
        }

        public GetAssignedRolesFromReport(SqlConnection connection) : this() { SetConnection(connection); }
        public GetAssignedRolesFromReport(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// The connection is attached before report_id is assigned, because the chain runs this(),
        /// then the connection constructor, then this body.
        /// </summary>
        public GetAssignedRolesFromReport( SqlConnection connection, int _report_id ) : this( connection )
        {
            report_id  = _report_id;
        }

        public int  report_id 
        {
            set { SetValue("@report_id", value); }
        }
    }
}
