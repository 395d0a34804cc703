/*
 * Gives PRBase the name reporter.GetCacheCommitProcedures with no parameters; the constructors
 * only decide whether a connection, or a connection and a transaction, is attached at creation.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetCacheCommitProcedures procedure
    /// </summary>
    public sealed class GetCacheCommitProcedures : PRBase
    {

        public GetCacheCommitProcedures()
            : base("reporter.GetCacheCommitProcedures")
        {
        }

        public GetCacheCommitProcedures(SqlConnection connection) : this() { SetConnection(connection); }
        /// <summary>
        /// The connection is set before the transaction.
        /// </summary>
        public GetCacheCommitProcedures(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
