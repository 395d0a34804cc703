/*
 * Wraps reporter.GetAllDashboardWidgets, whose single Int32 input @Dashboard is registered by the
 * parameterless constructor and assigned through a write-only property.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetAllDashboardWidgets procedure
    /// </summary>
    public sealed class GetAllDashboardWidgets : PRBase
    {

        public GetAllDashboardWidgets() : base("reporter.GetAllDashboardWidgets")
        {
            AddParameter("@Dashboard", ParameterDirection.Input, "Dashboard", DbType.Int32, 10, 0, 0);
        }

        public GetAllDashboardWidgets(SqlConnection connection) : this() { SetConnection(connection); }
        public GetAllDashboardWidgets(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public GetAllDashboardWidgets( SqlConnection connection, int _dashboard ) : this( connection )
        {
            Dashboard  = _dashboard;
        }

        /// <summary>
        /// Has no getter, so the wrapper cannot report the value it was given.
        /// </summary>
        public int  Dashboard 
        {
            set { SetValue("@Dashboard", value); }
        }
    }
}
