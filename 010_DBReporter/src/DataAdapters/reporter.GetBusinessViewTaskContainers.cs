/*
 * Wraps reporter.GetBusinessViewTaskContainers with no parameters declared, so the constructors
 * only fix the procedure name and optionally attach a connection, or a connection and a
 * transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetBusinessViewTaskContainers procedure
    /// </summary>
    public sealed class GetBusinessViewTaskContainers : PRBase
    {

        public GetBusinessViewTaskContainers()
            : base("reporter.GetBusinessViewTaskContainers")
        {
        }

        public GetBusinessViewTaskContainers(SqlConnection connection) : this() { SetConnection(connection); }
        /// <summary>
        /// Runs this() before setting the connection and then the transaction.
        /// </summary>
        public GetBusinessViewTaskContainers(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
