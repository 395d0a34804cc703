/*
 * Wraps the stored procedure businessview.AddDynamicGroup as a PRBase subclass. The parameterless
 * constructor registers its three parameters under the procedure name. The other constructors
 * chain to it, then bind a connection and, in one overload, a transaction. The properties write
 * parameter values through SetValue. ID is the one parameter declared InputOutput and the only
 * property with a getter, so it is the value a caller reads back.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    public sealed class AddDynamicGroup : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>AddDynamicGroup</c> class.
        /// </summary>
        public AddDynamicGroup() : base("businessview.AddDynamicGroup")
        {
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Partition", ParameterDirection.Input, "Partition", DbType.Int32, 10, 0, 0);
            AddParameter("@Expression", ParameterDirection.Input, "Expression", DbType.String, 0, 0, -1);
        }

        public AddDynamicGroup(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public AddDynamicGroup(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public AddDynamicGroup(
                SqlConnection connection, 
                int	_id, 
                int	_partition, 
                string	_expression ) : this(connection)
        {
            ID = _id;
            Partition = _partition;
            Expression = _expression;
        }

        public int ID
        {
            // The cast to int needs the stored value to be a boxed int; any other value, such as
            // DBNull, throws InvalidCastException.
            get { return (int)GetValue("@ID"); }
            set { SetValue("@ID", value); }
        }
        public int Partition { set { SetValue("@Partition", value); } }
        public string Expression { set { SetValue("@Expression", value); } }
    }
}
