/*
 * Binds reporter.GetCacheUpdateProcedures as the procedure name in PRBase and registers nothing
 * else, so only a connection and an optional transaction remain to be attached.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetCacheUpdateProcedures procedure
    /// </summary>
    public sealed class GetCacheUpdateProcedures : PRBase
    {

        public GetCacheUpdateProcedures()
            : base("reporter.GetCacheUpdateProcedures")
        {
        }

        public GetCacheUpdateProcedures(SqlConnection connection) : this() { SetConnection(connection); }
        /// <summary>
        /// Sets the connection, then the transaction.
        /// </summary>
        public GetCacheUpdateProcedures(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
