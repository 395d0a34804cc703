/*
 * Names the reporter.FillReporterMonitorMapping procedure for PRBase without registering any
 * parameter; the constructors only choose whether a connection, or a connection and a transaction,
 * is attached when the object is created.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.FillReporterMonitorMapping procedure
    /// </summary>
    public sealed class FillReporterMonitorMapping : PRBase
    {

        public FillReporterMonitorMapping()
            : base("reporter.FillReporterMonitorMapping")
        {
        }

        public FillReporterMonitorMapping(SqlConnection connection) : this() { SetConnection(connection); }
        public FillReporterMonitorMapping(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
