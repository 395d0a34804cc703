/*
 * Builds the eight parameters of bv_monitor.AddPolicy on PRBase, with a write-only setter for each
 * input. Constructors chain to the parameterless one, so the parameters exist before a connection,
 * transaction or values are applied. @ID is declared last and InputOutput, and ID is the only
 * readable property.
 */
using System;
using System.ComponentModel;
using System.Data;
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace DBReporter.DataAdapters.BV_Monitor
{
    /// <summary>
    /// Description of AddPolicy.
    /// </summary>
    public sealed class AddPolicy : PRBase
    {
        public AddPolicy() : base("bv_monitor.AddPolicy")
        {
            // Name takes length 300 and Description takes 500. ApprovalType, RootObject and
            // Priority are Int32, Enabled is Boolean, and ObjectType is Byte with 3 in the digit
            // slot, as in AddCategory.
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 300);
            AddParameter("@Description", ParameterDirection.Input, "Description", DbType.String, 0, 0, 500);
            AddParameter("@ApprovalType", ParameterDirection.Input, "ApprovalType", DbType.Int32, 10, 0, 0);
            AddParameter("@Enabled", ParameterDirection.Input, "Enabled", DbType.Boolean, 0, 0, 0);
            AddParameter("@RootObject", ParameterDirection.Input, "RootObject", DbType.Int32, 10, 0, 0);
            AddParameter("@Priority", ParameterDirection.Input, "Priority", DbType.Int32, 10, 0, 0);
            AddParameter("@ObjectType", ParameterDirection.Input, "ObjectType", DbType.Byte, 3, 0, 0);
            // InputOutput: the ID set by the caller is sent in, and the same parameter is what the
            // getter reads.
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
        }
        
        public AddPolicy(SqlConnection connection) : this()
        {
            this.SetConnection(connection);
        }
        
        /// <summary>
        /// Runs this() first, then attaches the connection and then the transaction.
        /// </summary>
        public AddPolicy(SqlConnection connection, SqlTransaction transction) : this()
        {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        
        /// <summary>
        /// Arguments follow the declared parameter order with ID last. They are written on a
        /// connection with no transaction.
        /// </summary>
        public AddPolicy(SqlConnection connection, string _name, string _description, int _approvalType, bool _enabled, int _rootObject, int _priority, byte _objectType, int _id) : this(connection)
        {
            this.Name = _name;
            this.Description = _description;
            this.ApprovalType = _approvalType;
            this.Enabled = _enabled;
            this.RootObject = _rootObject;
            this.Priority = _priority;
            this.ObjectType = _objectType;
            this.ID = _id;
        }
        
        public string Name
        {
            set
            {
                SetValue("@Name", value);
            }
        }
        
        public string Description
        {
            set
            {
                SetValue("@Description", value);
            }
        }
        
        public int ApprovalType
        {
            set
            {
                SetValue("@ApprovalType", value);
            }
        }
        
        public bool Enabled
        {
            set
            {
                SetValue("@Enabled", value);
            }
        }
        
        public int RootObject
        {
            set
            {
                SetValue("@RootObject", value);
            }
        }
        
        public int Priority
        {
            set
            {
                SetValue("@Priority", value);
            }
        }
        
        /// <summary>
        /// The property is typed byte, matching DbType.Byte, so no value outside 0 to 255 can be
        /// assigned.
        /// </summary>
        public byte ObjectType
        {
            set
            {
                SetValue("@ObjectType", value);
            }
        }
        
        public int ID
        {
            get
            {
                // Cast straight to int with no null check; the parameter must hold an int when
                // read.
                return ((int)(GetValue("@ID")));
            }
            set
            {
                SetValue("@ID", value);
            }
        }
    }
}
