/*
 * Names reporter.GetDatabaseVersion for PRBase with no parameters declared; construction attaches
 * at most a connection and a transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetDatabaseVersion procedure
    /// </summary>
    public sealed class GetDatabaseVersion : PRBase
    {

        public GetDatabaseVersion()
            : base("reporter.GetDatabaseVersion")
        {
        }

        public GetDatabaseVersion(SqlConnection connection) : this() { SetConnection(connection); }
        /// <summary>
        /// Calls this() first, then sets the connection before the transaction.
        /// </summary>
        public GetDatabaseVersion(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
