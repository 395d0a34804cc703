/*
 * Gives PRBase the procedure name reporter.FillLatestObjectProperties and declares no parameters,
 * so callers only need to attach a connection and, optionally, a transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.FillLatestObjectProperties procedure
    /// </summary>
    public sealed class FillLatestObjectProperties : PRBase
    {

        public FillLatestObjectProperties()
            : base("reporter.FillLatestObjectProperties")
        {
        }

        public FillLatestObjectProperties(SqlConnection connection) : this() { SetConnection(connection); }
        /// <summary>
        /// Chains to the parameterless constructor first, then attaches the connection before the
        /// transaction.
        /// </summary>
        public FillLatestObjectProperties(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
