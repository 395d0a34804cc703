/*
 * Binds the bv_monitor.UpdateDynamicGroup procedure name to a PRBase subclass with Int32 @ID and
 * @Category inputs and a string @Expression input. The parameterless constructor registers the
 * three, and the other constructors chain to it before setting connection, transaction or values.
 */
using System.Data;
using Microsoft.Data.SqlClient;

namespace DBReporter.DataAdapters.BV_Monitor
{
    public sealed class UpdateDynamicGroup : PRBase
    {
        public UpdateDynamicGroup()
            : base("bv_monitor.UpdateDynamicGroup")
        {
            AddParameter("@ID", ParameterDirection.Input, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Category", ParameterDirection.Input, "Category", DbType.Int32, 10, 0, 0);
            // Expression passes -1 in the last numeric slot, like AdvCond in
            // UpdateCategoryDynamicGroup, instead of a fixed number.
            AddParameter("@Expression", ParameterDirection.Input, "Expression", DbType.String, 0, 0, -1);
        }

        public UpdateDynamicGroup(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }

        public UpdateDynamicGroup(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Goes through the connection-only constructor, so no transaction is attached.
        /// </summary>
        public UpdateDynamicGroup(SqlConnection connection, int _id, int _category, string _expression)
            : this(connection)
        {
            ID = _id;
            Category = _category;
            Expression = _expression;
        }

        public int ID { set => SetValue("@ID", value); }
        public int Category { set => SetValue("@Category", value); }
        public string Expression { set => SetValue("@Expression", value); }
    }
}
