/*
 * Wraps businessview.AddGroup. The parameterless constructor registers four parameters under the
 * procedure name. The connection constructors chain to it before binding a connection and
 * optionally a transaction, and the setters push values into the registered parameters through
 * SetValue. Only @ID is InputOutput and readable, so the caller reads the group's ID through the
 * ID getter.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    public sealed class AddGroup : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>AddGroup</c> class.
        /// </summary>
        public AddGroup() : base("businessview.AddGroup")
        {
            AddParameter("@Partition", ParameterDirection.Input, "Partition", DbType.Int32, 10, 0, 0);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 255);
            AddParameter("@Description", ParameterDirection.Input, "Description", DbType.String, 0, 0, 500);
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
        }

        public AddGroup(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public AddGroup(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// Chains to the connection-only constructor, so no transaction is bound; when one is
        /// needed, use the transaction constructor and set the properties separately.
        /// </summary>
        public AddGroup(
                SqlConnection connection, 
                int	_partition, 
                string	_name, 
                string	_description, 
                int	_id ) : this(connection)
        {
            Partition = _partition;
            Name = _name;
            Description = _description;
            ID = _id;
        }

        public int Partition { set { SetValue("@Partition", value); } }
        public string Name { set { SetValue("@Name", value); } }
        public string Description { set { SetValue("@Description", value); } }

        public int ID
        {
            get { return (int)GetValue("@ID"); }
            set { SetValue("@ID", value); }
        }
    }
}
