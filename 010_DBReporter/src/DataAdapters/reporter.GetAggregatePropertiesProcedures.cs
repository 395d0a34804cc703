/*
 * Supplies PRBase with the procedure name reporter.GetAggregatePropertiesProcedures and no
 * parameters; the three constructors differ only in attaching nothing, a connection, or a
 * connection plus a transaction.
 */
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters
{
    /// <summary>
    /// Wrapper class for reporter.GetAggregatePropertiesProcedures procedure
    /// </summary>
    public sealed class GetAggregatePropertiesProcedures : PRBase
    {

        public GetAggregatePropertiesProcedures()
            : base("reporter.GetAggregatePropertiesProcedures")
        {
        }

        public GetAggregatePropertiesProcedures(SqlConnection connection) : this() { SetConnection(connection); }
        /// <summary>
        /// Sets the connection, then the transaction.
        /// </summary>
        public GetAggregatePropertiesProcedures(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

    }
}
