/*
 * Wraps businessview.AddPolicy, which takes a policy's name, description, approval type, enabled
 * flag, root object, priority and object type. It exchanges the policy's ID through the
 * InputOutput @ID. The parameterless constructor registers all eight parameters, and the
 * connection and transaction overloads chain to it. The full constructor chains to the connection
 * overload and then calls every setter. Every property except ID is write-only.
 */
namespace DBReporter.DataAdapters.BusinessView
{
    using Microsoft.Data.SqlClient;
    using System;
    using System.Data;
    using System.Data.Common;

    public sealed class AddPolicy : PRBase
    {
        /// <summary>
        /// Initializes a new instance of the <c>AddPolicy</c> class.
        /// </summary>
        public AddPolicy() : base("businessview.AddPolicy")
        {
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 300);
            AddParameter("@Description", ParameterDirection.Input, "Description", DbType.String, 0, 0, 500);
            AddParameter("@ApprovalType", ParameterDirection.Input, "ApprovalType", DbType.Int32, 10, 0, 0);
            AddParameter("@Enabled", ParameterDirection.Input, "Enabled", DbType.Boolean, 0, 0, 0);
            AddParameter("@RootObject", ParameterDirection.Input, "RootObject", DbType.Int32, 10, 0, 0);
            AddParameter("@Priority", ParameterDirection.Input, "Priority", DbType.Int32, 10, 0, 0);
            // ObjectType is a byte here as in AddPartition, while ApprovalType, RootObject and
            // Priority are Int32, so no value above 255 can be passed for it.
            AddParameter("@ObjectType", ParameterDirection.Input, "ObjectType", DbType.Byte, 3, 0, 0);
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
        }

        public AddPolicy(SqlConnection connection) : this()
        {
            SetConnection(connection);
        }

        public AddPolicy(SqlConnection connection, SqlTransaction transction) : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }

        /// <summary>
        /// This is the only overload that sets values, and it binds no transaction; within a
        /// transaction, use the transaction overload and assign the properties one by one.
        /// </summary>
        public AddPolicy(
                SqlConnection connection, 
                string	_name, 
                string	_description, 
                int	_approvalType, 
                bool	_enabled, 
                int	_rootObject, 
                int	_priority, 
                byte	_objectType, 
                int	_id ) : this(connection)
        {
            Name = _name;
            Description = _description;
            ApprovalType = _approvalType;
            Enabled = _enabled;
            RootObject = _rootObject;
            Priority = _priority;
            ObjectType = _objectType;
            ID = _id;
        }

        public string Name { set { SetValue("@Name", value); } }
        public string Description { set { SetValue("@Description", value); } }
        public int ApprovalType { set { SetValue("@ApprovalType", value); } }
        public bool Enabled { set { SetValue("@Enabled", value); } }
        public int RootObject { set { SetValue("@RootObject", value); } }
        public int Priority { set { SetValue("@Priority", value); } }
        public byte ObjectType { set { SetValue("@ObjectType", value); } }

        /// <summary>
        /// Reading ID casts GetValue's result to int, so it throws InvalidCastException if the
        /// stored value is not a boxed int, for example DBNull.
        /// </summary>
        public int ID
        {
            get { return (int)GetValue("@ID"); }
            set { SetValue("@ID", value); }
        }
    }
}
