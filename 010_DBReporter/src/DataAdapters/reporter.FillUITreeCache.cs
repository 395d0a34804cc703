/*
 * Binds reporter.FillUITreeCache as the procedure name in PRBase with no parameters; callers may
 * attach a connection, with or without a transaction, at construction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.FillUITreeCache procedure
    /// </summary>
    public sealed class FillUITreeCache : PRBase
    {

        public FillUITreeCache()
            : base("reporter.FillUITreeCache")
        {
        }

        public FillUITreeCache(SqlConnection connection) : this() { SetConnection(connection); }
        /// <summary>
        /// Sets the connection first and then the transaction, both after this() has fixed the
        /// procedure name.
        /// </summary>
        public FillUITreeCache(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
