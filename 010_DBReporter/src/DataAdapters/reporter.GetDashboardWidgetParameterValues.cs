/*
 * Wraps reporter.GetDashboardWidgetParameterValues, whose sole parameter is the Int32 input
 * @DashboardWidget, exposed as a write-only property of the same name.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetDashboardWidgetParameterValues procedure
    /// </summary>
    public sealed class GetDashboardWidgetParameterValues : PRBase
    {

        public GetDashboardWidgetParameterValues() : base("reporter.GetDashboardWidgetParameterValues")
        {
            // Registered here so that every constructor, since all of them chain to this one, has
            // the parameter in place before setting a connection, transaction or value.
            AddParameter("@DashboardWidget", ParameterDirection.Input, "DashboardWidget", DbType.Int32, 10, 0, 0);
        }

        public GetDashboardWidgetParameterValues(SqlConnection connection) : this() { SetConnection(connection); }
        public GetDashboardWidgetParameterValues(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetDashboardWidgetParameterValues( SqlConnection connection, int _dashboardWidget ) : this( connection )
        {
            DashboardWidget  = _dashboardWidget;
        }

        public int  DashboardWidget 
        {
            set { SetValue("@DashboardWidget", value); }
        }
    }
}
