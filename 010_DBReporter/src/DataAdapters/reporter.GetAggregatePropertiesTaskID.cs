/*
 * Wraps reporter.GetAggregatePropertiesTaskID, which declares no parameters here, so construction
 * fixes only the procedure name and, when supplied, the connection and transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetAggregatePropertiesTaskID procedure
    /// </summary>
    public sealed class GetAggregatePropertiesTaskID : PRBase
    {

        public GetAggregatePropertiesTaskID()
            : base("reporter.GetAggregatePropertiesTaskID")
        {
        }

        public GetAggregatePropertiesTaskID(SqlConnection connection) : this() { SetConnection(connection); }
        /// <summary>
        /// Runs this() first so the procedure name is in place before the connection and
        /// transaction are set.
        /// </summary>
        public GetAggregatePropertiesTaskID(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
