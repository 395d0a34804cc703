/*
 * Wraps common.SqlMaintenance, which takes no parameters. The constructors only name the procedure
 * and optionally bind a connection and a transaction, with no setters and nothing to read back.
 */
namespace DBReporter.DataAdapters.Common
{
    using Microsoft.Data.SqlClient;
    using System.Data.Common;

    public sealed class SqlMaintenance : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>SqlMaintenance</c> class.
        /// </summary>
        public SqlMaintenance() : base("common.SqlMaintenance")
        {
        }

        public SqlMaintenance(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public SqlMaintenance(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
    }
}
