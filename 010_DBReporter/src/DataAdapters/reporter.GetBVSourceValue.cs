/*
 * Names reporter.GetBVSourceValue for PRBase and registers no parameters, leaving callers to
 * attach only a connection and, optionally, a transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetBVSourceValue procedure
    /// </summary>
    public sealed class GetBVSourceValue : PRBase
    {

        public GetBVSourceValue()
            : base("reporter.GetBVSourceValue")
        {
        }

        public GetBVSourceValue(SqlConnection connection) : this() { SetConnection(connection); }
        /// <summary>
        /// The transaction is set after the connection.
        /// </summary>
        public GetBVSourceValue(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
