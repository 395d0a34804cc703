/*
 * Wraps reporter.GetDashboardWidget, which passes a single Int32 input, @ID, through a write-only
 * ID property.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetDashboardWidget procedure
    /// </summary>
    public sealed class GetDashboardWidget : PRBase
    {

        public GetDashboardWidget() : base("reporter.GetDashboardWidget")
        {
            // This registration is in the parameterless constructor, which the other three call
            // first, so @ID is registered before the connection or value is set.
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
        }

        public GetDashboardWidget(SqlConnection connection) : this() { SetConnection(connection); }
        public GetDashboardWidget(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Writes ID only after the connection is attached.
        /// </summary>
        public GetDashboardWidget( SqlConnection connection, int _id ) : this( connection )
        {
            ID  = _id;
        }

        public int  ID 
        {
            set { SetValue("@ID", value); }
        }
    }
}
