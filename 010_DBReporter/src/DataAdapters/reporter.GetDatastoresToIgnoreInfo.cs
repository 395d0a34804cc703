/*
 * Wraps reporter.GetDatastoresToIgnoreInfo without parameters, so the constructors set only the
 * procedure name and, when given, a connection and then a transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetDatastoresToIgnoreInfo procedure
    /// </summary>
    public sealed class GetDatastoresToIgnoreInfo : PRBase
    {

        public GetDatastoresToIgnoreInfo()
            : base("reporter.GetDatastoresToIgnoreInfo")
        {
        }

        public GetDatastoresToIgnoreInfo(SqlConnection connection) : this() { SetConnection(connection); }
        /// <summary>
        /// The connection is attached before the transaction, after this() has run.
        /// </summary>
        public GetDatastoresToIgnoreInfo(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
