/*
 * Names reporter.GetChainsRows for PRBase with no parameters; callers attach a connection, or a
 * connection and a transaction, through the matching constructor.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetChainsRows procedure
    /// </summary>
    public sealed class GetChainsRows : PRBase
    {

        public GetChainsRows()
            : base("reporter.GetChainsRows")
        {
        }

        public GetChainsRows(SqlConnection connection) : this() { SetConnection(connection); }
        /// <summary>
        /// The order here is the name via this(), then the connection, then the transaction.
        /// </summary>
        public GetChainsRows(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
