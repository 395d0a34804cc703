/*
 * Wraps reporter.GetDashboardSchedulingUser with one Int32 input, @Dashboard, which the
 * parameterless constructor registers before any other constructor body runs.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetDashboardSchedulingUser procedure
    /// </summary>
    public sealed class GetDashboardSchedulingUser : PRBase
    {

        public GetDashboardSchedulingUser() : base("reporter.GetDashboardSchedulingUser")
        {
            AddParameter("@Dashboard", ParameterDirection.Input, "Dashboard", DbType.Int32, 10, 0, 0);
        }

        public GetDashboardSchedulingUser(SqlConnection connection) : this() { SetConnection(connection); }
        public GetDashboardSchedulingUser(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetDashboardSchedulingUser( SqlConnection connection, int _dashboard ) : this( connection )
        {
            Dashboard  = _dashboard;
        }

        /// <summary>
        /// There is no getter, so the assigned value cannot be read from this class.
        /// </summary>
        public int  Dashboard 
        {
            set { SetValue("@Dashboard", value); }
        }
    }
}
