/*
 * Builds the six parameters of bv_monitor.AddGroup on PRBase. Constructors chain to the
 * parameterless one before attaching a connection, a transaction or values. Each property writes
 * to the parameter of the same name. @ID is declared last, after the five inputs. It is the only
 * InputOutput parameter and the only readable property.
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
    /// Description of AddGroup.
    /// </summary>
    public sealed class AddGroup : PRBase
    {
        /// <summary>
        /// Category and NotifyPeriod are Int32 with 10 in the digit slot. Name and Email take
        /// length 255, and Description takes 500.
        /// </summary>
        public AddGroup() : base("bv_monitor.AddGroup")
        {
            AddParameter("@Category", ParameterDirection.Input, "Category", DbType.Int32, 10, 0, 0);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 255);
            AddParameter("@Description", ParameterDirection.Input, "Description", DbType.String, 0, 0, 500);
            AddParameter("@Email", ParameterDirection.Input, "Email", DbType.String, 0, 0, 255);
            AddParameter("@NotifyPeriod", ParameterDirection.Input, "NotifyPeriod", DbType.Int32, 10, 0, 0);
            // Declared InputOutput, so the ID the caller sets is sent in, and this same parameter
            // is read by the ID getter.
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
        }
        
        public AddGroup(SqlConnection connection) : this()
        {
            this.SetConnection(connection);
        }
        
        /// <summary>
        /// Runs this() first, then sets the connection before the transaction.
        /// </summary>
        public AddGroup(SqlConnection connection, SqlTransaction transction) : this()
        {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        
        /// <summary>
        /// The ID argument comes last here, matching the order in which the parameters were
        /// declared. No transaction is attached by this constructor.
        /// </summary>
        public AddGroup(SqlConnection connection, int _category, string _name, string _description, string _email, int _notifyPeriod, int _id) : this(connection)
        {
            this.Category = _category;
            this.Name = _name;
            this.Description = _description;
            this.Email = _email;
            this.NotifyPeriod = _notifyPeriod;
            this.ID = _id;
        }
        
        /// <summary>
        /// Write-only, like every property here except ID.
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
                // The cast to int has no null check, so the parameter must hold an int when read.
                return ((int)(GetValue("@ID")));
            }
            set
            {
                SetValue("@ID", value);
            }
        }
    }
}
