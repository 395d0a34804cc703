/*
 * Builds the seven parameters of bv_monitor.AddGroupItem on PRBase. The list is the same as
 * AddGroup's, with FriendlyName added between Description and Email. Constructors chain to the
 * parameterless one so the parameters exist before a connection, transaction or values are
 * applied. Only ID has a getter, since @ID is the single InputOutput parameter.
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
    /// Description of AddGroupItem.
    /// </summary>
    public sealed class AddGroupItem : PRBase
    {
        /// <summary>
        /// Name, FriendlyName and Email take length 255 and Description takes 500. Category and
        /// NotifyPeriod are Int32.
        /// </summary>
        public AddGroupItem() : base("bv_monitor.AddGroupItem")
        {
            AddParameter("@Category", ParameterDirection.Input, "Category", DbType.Int32, 10, 0, 0);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 255);
            AddParameter("@Description", ParameterDirection.Input, "Description", DbType.String, 0, 0, 500);
            AddParameter("@FriendlyName", ParameterDirection.Input, "FriendlyName", DbType.String, 0, 0, 255);
            AddParameter("@Email", ParameterDirection.Input, "Email", DbType.String, 0, 0, 255);
            AddParameter("@NotifyPeriod", ParameterDirection.Input, "NotifyPeriod", DbType.Int32, 10, 0, 0);
            // InputOutput: the value the caller sets is sent in, and the same parameter is what
            // the ID getter reads afterwards.
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
        }
        
        /// <summary>
        /// Chains to this() so the parameters exist before the connection is attached; no
        /// transaction is set.
        /// </summary>
        public AddGroupItem(SqlConnection connection) : this()
        {
            this.SetConnection(connection);
        }
        
        public AddGroupItem(SqlConnection connection, SqlTransaction transction) : this()
        {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        
        /// <summary>
        /// Values are applied in parameter order with ID last, on a connection only. Use the
        /// two-argument constructor plus setters when a transaction is needed.
        /// </summary>
        public AddGroupItem(SqlConnection connection, int _category, string _name, string _description, string _friendlyName, string _email, int _notifyPeriod, int _id) : this(connection)
        {
            this.Category = _category;
            this.Name = _name;
            this.Description = _description;
            this.FriendlyName = _friendlyName;
            this.Email = _email;
            this.NotifyPeriod = _notifyPeriod;
            this.ID = _id;
        }
        
        /// <summary>
        /// Write-only; the value cannot be read back through this class.
        /// </summary>
        public int Category
        {
            set
            {
                SetValue("@Category", value);
            }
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
        
        public string FriendlyName
        {
            set
            {
                SetValue("@FriendlyName", value);
            }
        }
        
        public string Email
        {
            set
            {
                SetValue("@Email", value);
            }
        }
        
        public int NotifyPeriod
        {
            set
            {
                SetValue("@NotifyPeriod", value);
            }
        }
        
        public int ID
        {
            get
            {
                // Cast straight to int with no null check, so the parameter must hold an int when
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
