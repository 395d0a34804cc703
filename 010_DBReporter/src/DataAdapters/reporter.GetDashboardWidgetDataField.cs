/*
 * Wraps reporter.GetDashboardWidgetDataField with one Int32 input, @DashboardWidget, registered in
 * the parameterless constructor and set through a write-only property.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetDashboardWidgetDataField procedure
    /// </summary>
    public sealed class GetDashboardWidgetDataField : PRBase
    {

        public GetDashboardWidgetDataField() : base("reporter.GetDashboardWidgetDataField")
        {
            AddParameter("@DashboardWidget", ParameterDirection.Input, "DashboardWidget", DbType.Int32, 10, 0, 0);
        }

        public GetDashboardWidgetDataField(SqlConnection connection) : this() { SetConnection(connection); }
        public GetDashboardWidgetDataField(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// The chain order is this(), then the connection, then DashboardWidget. This overload
        /// attaches no transaction, so a caller that needs one uses the two-argument constructor
        /// and sets DashboardWidget itself.
        /// </summary>
        public GetDashboardWidgetDataField( SqlConnection connection, int _dashboardWidget ) : this( connection )
        {
            DashboardWidget  = _dashboardWidget;
        }

        public int  DashboardWidget 
        {
            set { SetValue("@DashboardWidget", value); }
        }
    }
}
