/*
 * Binds the bv_monitor.GetGroup procedure name and its two Int32 inputs, @ID and @Category, to a
 * PRBase subclass. Every constructor chains back to the parameterless one, so both parameters are
 * registered before any connection, transaction or value is applied. The write-only properties
 * then push values into those registered parameters by name.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class GetGroup : PRBase
    {
        public GetGroup()
            : base("bv_monitor.GetGroup")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Category", ParameterDirection.Input, "Category", DbType.Int32, 10, 0, 0);
        }

        public GetGroup(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public GetGroup(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Chains through the connection-only constructor rather than the transaction one, so this
        /// form never attaches a transaction.
        /// </summary>
        public GetGroup(SqlConnection connection, int _id, int _category)
            : this(connection)
        {
            ID = _id;
            this.Category = _category;
        }

        public int ID { set => SetValue("@ID", value); }
        public int Category { set => SetValue("@Category", value); }
    }
}
