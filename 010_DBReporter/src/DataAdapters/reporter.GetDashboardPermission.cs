/*
 * Wraps reporter.GetDashboardPermission, whose only input is the Int32 @dashboard_id, exposed as a
 * write-only property with the same name minus the @.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetDashboardPermission procedure
    /// </summary>
    public sealed class GetDashboardPermission : PRBase
    {

        public GetDashboardPermission() : base("reporter.GetDashboardPermission")
        {
            AddParameter("@dashboard_id", ParameterDirection.Input, "dashboard_id", DbType.Int32, 10, 0, 0);
        }

        public GetDashboardPermission(SqlConnection connection) : this() { SetConnection(connection); }
        public GetDashboardPermission(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Chains through the connection constructor, so the connection is set before dashboard_id.
        /// For a transaction, use the two-argument overload and assign dashboard_id afterwards.
        /// </summary>
        public GetDashboardPermission( SqlConnection connection, int _dashboard_id ) : this( connection )
        {
            dashboard_id  = _dashboard_id;
        }

        public int  dashboard_id 
        {
            set { SetValue("@dashboard_id", value); }
        }
    }
}
