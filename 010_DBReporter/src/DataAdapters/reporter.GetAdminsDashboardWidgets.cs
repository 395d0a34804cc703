/*
 * Wraps reporter.GetAdminsDashboardWidgets, which takes an Int32 value as the input @Dashboard
 * through a write-only property.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetAdminsDashboardWidgets procedure
    /// </summary>
    public sealed class GetAdminsDashboardWidgets : PRBase
    {

        public GetAdminsDashboardWidgets() : base("reporter.GetAdminsDashboardWidgets")
        {
            // Every constructor reaches this one first, so @Dashboard is registered before the
            // connection, transaction or value is applied.
            AddParameter("@Dashboard", ParameterDirection.Input, "Dashboard", DbType.Int32, 10, 0, 0);
        }

        public GetAdminsDashboardWidgets(SqlConnection connection) : this() { SetConnection(connection); }
        public GetAdminsDashboardWidgets(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetAdminsDashboardWidgets( SqlConnection connection, int _dashboard ) : this( connection )
        {
            Dashboard  = _dashboard;
        }

        public int  Dashboard 
        {
            set { SetValue("@Dashboard", value); }
        }
    }
}
