/*
 * Builds the parameter set for the routine named bv_monitor.AddCategory on the PRBase base class.
 * The parameterless constructor declares eleven parameters. The other constructors chain to it and
 * then attach a connection, a transaction or a full set of values. Each property setter writes
 * into the parameter whose name it passes to SetValue. Only ID can be read back, because @ID is
 * the one InputOutput parameter: it sends the caller's value in and is where a returned value
 * would appear. Chaining to this() first guarantees the parameters exist before any setter runs.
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
    /// Description of AddCategory.
    /// </summary>
    public sealed class AddCategory : PRBase
    {
        /// <summary>
        /// The numbers after the DbType follow one pattern in every parameter here. The first slot
        /// is a digit count: 10 for Int32 and 3 for Byte. The last slot is a string length: 255 for
        /// AttributeName and ModifiedBy, 100 for Name. The source-column argument repeats the
        /// parameter name without the @.
        /// </summary>
        public AddCategory() : base("bv_monitor.AddCategory")
        {
            // @ID is InputOutput, so the value stored through the ID setter is sent in, and the
            // same parameter holds whatever comes back.
            AddParameter("@ID", ParameterDirection.InputOutput, "ID", DbType.Int32, 10, 0, 0);
            AddParameter("@AttributeName", ParameterDirection.Input, "AttributeName", DbType.String, 0, 0, 255);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 100);
            // DbType.Byte with precision 3 maps to tinyint, so ObjectType, Infrastructure and
            // caldeRexSync each hold 0 to 255.
            AddParameter("@ObjectType", ParameterDirection.Input, "ObjectType", DbType.Byte, 3, 0, 0);
            // ShowDashboardUncategorized, GroupType and ByTags use DbType.Boolean and are typed
            // bool, so each carries only true or false.
            AddParameter("@ShowDashboardUncategorized", ParameterDirection.Input, "ShowDashboardUncategorized", DbType.Boolean, 0, 0, 0);
            AddParameter("@GroupType", ParameterDirection.Input, "GroupType", DbType.Boolean, 0, 0, 0);
            AddParameter("@Modified", ParameterDirection.Input, "Modified", DbType.DateTime, 0, 0, 0);
            AddParameter("@ModifiedBy", ParameterDirection.Input, "ModifiedBy", DbType.String, 0, 0, 255);
            AddParameter("@Infrastructure", ParameterDirection.Input, "Infrastructure", DbType.Byte, 3, 0, 0);
            AddParameter("@caldeRexSync", ParameterDirection.Input, "caldeRexSync", DbType.Byte, 3, 0, 0);
            AddParameter("@ByTags", ParameterDirection.Input, "ByTags", DbType.Boolean, 0, 0, 0);
        }
        
        /// <summary>
        /// Chains to this() so the parameters are declared before the connection is attached; no
        /// transaction is set.
        /// </summary>
        public AddCategory(SqlConnection connection) : this()
        {
            this.SetConnection(connection);
        }
        
        /// <summary>
        /// Chains to this() rather than this(connection), so both SetConnection and SetTransaction
        /// run here, connection first.
        /// </summary>
        public AddCategory(SqlConnection connection, SqlTransaction transction) : this()
        {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        
        /// <summary>
        /// Chains through this(connection), so these eleven values are written on a connection with
        /// no transaction; none of the value-taking constructors accepts a transaction. Each
        /// assignment goes through the matching property setter.
        /// </summary>
        public AddCategory(SqlConnection connection, int _id, string _attributeName, string _name, byte _objectType, bool _showDashboardUncategorized, bool _groupType, DateTime _modified, string _modifiedBy, byte _infrastructure, byte _caldeRexSync, bool _byTags) : this(connection)
        {
            this.ID = _id;
            this.AttributeName = _attributeName;
            this.Name = _name;
            this.ObjectType = _objectType;
            this.ShowDashboardUncategorized = _showDashboardUncategorized;
            this.GroupType = _groupType;
            this.Modified = _modified;
            this.ModifiedBy = _modifiedBy;
            this.Infrastructure = _infrastructure;
            this.caldeRexSync = _caldeRexSync;
            this.ByTags = _byTags;
        }
        
        /// <summary>
        /// ID is the only readable property. Its getter casts the stored parameter value straight
        /// to int with no null check, so the parameter must hold an int when read.
        /// </summary>
        public int ID
        {
            get
            {
                return ((int)(GetValue("@ID")));
            }
            set
            {
                SetValue("@ID", value);
            }
        }
        
        /// <summary>
        /// This and the remaining properties are write-only: values go into parameters and cannot
        /// be read back through this class.
        /// </summary>
        public string AttributeName
        {
            set
            {
                SetValue("@AttributeName", value);
            }
        }
        
        public string Name
        {
            set
            {
                SetValue("@Name", value);
            }
        }
        
        public byte ObjectType
        {
            set
            {
                SetValue("@ObjectType", value);
            }
        }
        
        public bool ShowDashboardUncategorized
        {
            set
            {
                SetValue("@ShowDashboardUncategorized", value);
            }
        }
        
        public bool GroupType
        {
            set
            {
                SetValue("@GroupType", value);
            }
        }
        
        /// <summary>
        /// Modified is a non-nullable DateTime, so this setter always sends a date and never NULL.
        /// </summary>
        public DateTime Modified
        {
            set
            {
                SetValue("@Modified", value);
            }
        }
        
        public string ModifiedBy
        {
            set
            {
                SetValue("@ModifiedBy", value);
            }
        }
        
        public byte Infrastructure
        {
            set
            {
                SetValue("@Infrastructure", value);
            }
        }
        
        public byte caldeRexSync
        {
            set
            {
                SetValue("@caldeRexSync", value);
            }
        }
        
        public bool ByTags
        {
            set
            {
                SetValue("@ByTags", value);
            }
        }
    }
}
