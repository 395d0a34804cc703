/*
 * Wraps the database command named monitor.AddReportMonitorLink through the PRBase base class. The
 * constructor registers its three input parameters, write-only properties fill them by parameter
 * name, and the second constructor also binds a connection and transaction supplied by the caller.
 */
using Microsoft.Data.SqlClient;
using Serilog;
using System.Data;

namespace DBReporter.DBClasses
{
    public class AddReportMonitorLink : DataAdapters.PRBase
    {
        public AddReportMonitorLink() : base("monitor.AddReportMonitorLink")
        {
            AddParameter("@ReportDefinitionUID", ParameterDirection.Input, "ReportDefinitionUID", DbType.String, 0, 0, 100);
            AddParameter("@ObjectType", ParameterDirection.Input, "ObjectType", DbType.Int32, 0, 0, 10);
            AddParameter("@ReportParamsURL", ParameterDirection.Input, "ReportParamsURL", DbType.String, 0, 0, 1024);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the parameters are registered before
        /// the connection and transaction are attached.
        /// </summary>
        public AddReportMonitorLink(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Each setter's key must match a name registered in the constructor exactly.
        /// </summary>
        public string ReportDefinitionUID { set { SetValue("@ReportDefinitionUID", value); } }
        public int ObjectType { set { SetValue("@ObjectType", value); } }
        public string ReportParamsURL { set { SetValue("@ReportParamsURL", value); } }
    }
}
