/*
 * Wraps the command named monitor.DeleteReportMonitorLinks in the same way, with one
 * ReportDefinitionUID input parameter set through a write-only property.
 */
using Microsoft.Data.SqlClient;
using Serilog;
using System.Data;

namespace DBReporter.DBClasses
{
    public class DeleteReportMonitorLinks : DataAdapters.PRBase
    {
        public DeleteReportMonitorLinks() : base("monitor.DeleteReportMonitorLinks")
        {
            AddParameter("@ReportDefinitionUID", ParameterDirection.Input, "ReportDefinitionUID", DbType.String, 0, 0, 100);
        }

        /// <summary>
        /// Registers the parameter through this() before joining the caller's connection and
        /// transaction.
        /// </summary>
        public DeleteReportMonitorLinks(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public string ReportDefinitionUID { set { SetValue("@ReportDefinitionUID", value); } }
    }
}
