/*
 * Wraps businessview.AddPartition, which takes a partition's ID, attribute name, name, object type
 * and two flags. Parameters are registered once, in the parameterless constructor, and the
 * connection and transaction constructors chain to it. The full constructor chains to the
 * connection-only one and assigns each value through its setter. Only ID can be read back, since
 * @ID is the single InputOutput parameter.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    public sealed class AddPartition : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>AddPartition</c> class.
        /// </summary>
        public AddPartition() : base("businessview.AddPartition")
        {
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@AttributeName", ParameterDirection.Input, "AttributeName", DbType.String, 0, 0, 255);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 100);
            // ObjectType is sent as DbType.Byte and its setter takes a C# byte, so it is limited
            // to 0 to 255; the 3 matches the digit count of 255, as 10 does for Int32.
            AddParameter("@ObjectType", ParameterDirection.Input, "ObjectType", DbType.Byte, 3, 0, 0);
            AddParameter("@ShowDashboardUncategorized", ParameterDirection.Input, "ShowDashboardUncategorized", DbType.Boolean, 0, 0, 0);
            // GroupType is registered as DbType.Boolean and its setter takes a bool, so it holds
            // two states only.
            AddParameter("@GroupType", ParameterDirection.Input, "GroupType", DbType.Boolean, 0, 0, 0);
        }

        public AddPartition(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public AddPartition(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        public AddPartition(
                SqlConnection connection, 
                int	_id, 
                string	_attributeName, 
                string	_name, 
                byte	_objectType, 
                bool	_showDashboardUncategorized, 
                bool	_groupType ) : this(connection)
        {
            ID = _id;
            AttributeName = _attributeName;
            Name = _name;
            ObjectType = _objectType;
            ShowDashboardUncategorized = _showDashboardUncategorized;
            GroupType = _groupType;
        }

        public int ID
        {
            get { return (int)GetValue("@ID"); }
            set { SetValue("@ID", value); }
        }
        public string AttributeName { set { SetValue("@AttributeName", value); } }
        public string Name { set { SetValue("@Name", value); } }
        public byte ObjectType { set { SetValue("@ObjectType", value); } }
        public bool ShowDashboardUncategorized { set { SetValue("@ShowDashboardUncategorized", value); } }
        public bool GroupType { set { SetValue("@GroupType", value); } }
    }
}
