/*
 * Wraps reporter.GetCacheRollbackProcedures, which takes no parameters here; construction sets the
 * procedure name first and then any connection and transaction supplied.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetCacheRollbackProcedures procedure
    /// </summary>
    public sealed class GetCacheRollbackProcedures : PRBase
    {

        public GetCacheRollbackProcedures()
            : base("reporter.GetCacheRollbackProcedures")
        {
        }

        public GetCacheRollbackProcedures(SqlConnection connection) : this() { SetConnection(connection); }
        /// <summary>
        /// The transaction is attached only after this() and the connection.
        /// </summary>
        public GetCacheRollbackProcedures(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
