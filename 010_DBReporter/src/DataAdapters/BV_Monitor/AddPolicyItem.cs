/*
 * Builds the five parameters of bv_monitor.AddPolicyItem on PRBase, with a setter for each.
 * Constructors chain to the parameterless one before attaching a connection, transaction or
 * values. @ID is first and InputOutput, making ID the only readable property.
 */
using System;
using System.ComponentModel;
using System.Data;
using Microsoft.Data.SqlClient;
using Microsoft.Win32;
using System.IO;
using Newtonsoft.Json;

namespace DBReporter.DataAdapters.BV_Monitor
{
    /// <summary>
    /// Description of AddPolicyItem.
    /// </summary>
    public sealed class AddPolicyItem : PRBase
    {
        public AddPolicyItem() : base("bv_monitor.AddPolicyItem")
        {
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@Policy", ParameterDirection.Input, "Policy", DbType.Int32, 10, 0, 0);
            // NameTemplate takes -1 in the length slot, where most string parameters in this
            // namespace use a fixed length.
            AddParameter("@NameTemplate", ParameterDirection.Input, "NameTemplate", DbType.String, 0, 0, -1);
            AddParameter("@Object", ParameterDirection.Input, "Object", DbType.Int32, 10, 0, 0);
            // MatchType is Byte with 3 in the digit slot, and its property is typed byte to match.
            AddParameter("@MatchType", ParameterDirection.Input, "MatchType", DbType.Byte, 3, 0, 0);
        }
        
        public AddPolicyItem(SqlConnection connection) : this()
        {
            this.SetConnection(connection);
        }
        
        /// <summary>
        /// Runs this() first, then sets the connection before the transaction.
        /// </summary>
        public AddPolicyItem(SqlConnection connection, SqlTransaction transction) : this()
        {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        
        /// <summary>
        /// Writes all five values on a connection with no transaction attached.
        /// </summary>
        public AddPolicyItem(SqlConnection connection, int _id, int _policy, string _nameTemplate, int _object, byte _matchType) : this(connection)
        {
            this.ID = _id;
            this.Policy = _policy;
            this.NameTemplate = _nameTemplate;
            this.Object = _object;
            this.MatchType = _matchType;
        }
        
        public int ID
        {
            get
            {
                // Cast to int with no null check, so the parameter must hold an int when read.
                return ((int)(GetValue("@ID")));
            }
            set
            {
                SetValue("@ID", value);
            }
        }
        
        public int Policy
        {
            set
            {
                SetValue("@Policy", value);
            }
        }
        
        public string NameTemplate
        {
            set
            {
                SetValue("@NameTemplate", value);
            }
        }
        
        public int Object
        {
            set
            {
                SetValue("@Object", value);
            }
        }
        
        public byte MatchType
        {
            set
            {
                SetValue("@MatchType", value);
            }
        }
    }
}
