/*
 * Wraps businessview.AddPartitionMember, adding a member to the partition given by its ID, with a
 * name, a description and a friendly name. The parameterless constructor registers the five
 * parameters. The connection overloads chain to it, then bind a connection and optionally a
 * transaction, and the write-only setters store values by parameter name. @ID is registered last
 * and as InputOutput, and the ID getter reads its value back.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    public sealed class AddPartitionMember : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>AddPartitionMember</c> class.
        /// </summary>
        public AddPartitionMember() : base("businessview.AddPartitionMember")
        {
            AddParameter("@Partition", ParameterDirection.Input, "Partition", DbType.Int32, 10, 0, 0);
            // Name and FriendlyName share the last argument 255 while Description uses 500; this
            // is the only difference between the three string parameters.
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 255);
            AddParameter("@Description", ParameterDirection.Input, "Description", DbType.String, 0, 0, 500);
            AddParameter("@FriendlyName", ParameterDirection.Input, "FriendlyName", DbType.String, 0, 0, 255);
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
        }

        public AddPartitionMember(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public AddPartitionMember(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public AddPartitionMember(
                SqlConnection connection, 
                int	_partition, 
                string	_name, 
                string	_description, 
                string	_friendlyName, 
                int	_id ) : this(connection)
        {
            Partition = _partition;
            Name = _name;
            Description = _description;
            FriendlyName = _friendlyName;
            ID = _id;
        }

        public int Partition { set { SetValue("@Partition", value); } }
        public string Name { set { SetValue("@Name", value); } }
        public string Description { set { SetValue("@Description", value); } }
        public string FriendlyName { set { SetValue("@FriendlyName", value); } }

        public int ID
        {
            get { return (int)GetValue("@ID"); }
            set { SetValue("@ID", value); }
        }
    }
}
