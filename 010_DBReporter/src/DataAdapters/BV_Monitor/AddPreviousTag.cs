/*
 * Builds the seven parameters of bv_monitor.AddPreviousTag on PRBase, with a write-only setter for
 * each. Constructors chain to the parameterless one, so the parameters are declared before a
 * connection, transaction or values are applied. Every parameter is Input-only and there is no
 * getter, so nothing can be read back through this class.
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
    /// Description of AddPreviousTag.
    /// </summary>
    public sealed class AddPreviousTag : PRBase
    {
        public AddPreviousTag() : base("bv_monitor.AddPreviousTag")
        {
            // Unlike the other Add classes here, there is no @ID parameter. TagId, HostId,
            // CategoryId and GroupId are plain Int32 inputs.
            AddParameter("@TagId", ParameterDirection.Input, "TagId", DbType.Int32, 10, 0, 0);
            AddParameter("@HostId", ParameterDirection.Input, "HostId", DbType.Int32, 10, 0, 0);
            AddParameter("@Enabled", ParameterDirection.Input, "Enabled", DbType.Boolean, 0, 0, 0);
            // TagCategory and TagValue both take length 500.
            AddParameter("@TagCategory", ParameterDirection.Input, "TagCategory", DbType.String, 0, 0, 500);
            AddParameter("@TagValue", ParameterDirection.Input, "TagValue", DbType.String, 0, 0, 500);
            AddParameter("@CategoryId", ParameterDirection.Input, "CategoryId", DbType.Int32, 10, 0, 0);
            AddParameter("@GroupId", ParameterDirection.Input, "GroupId", DbType.Int32, 10, 0, 0);
        }
        
        public AddPreviousTag(SqlConnection connection) : this()
        {
            this.SetConnection(connection);
        }
        
        /// <summary>
        /// Runs this() first, then sets the connection before the transaction.
        /// </summary>
        public AddPreviousTag(SqlConnection connection, SqlTransaction transction) : this()
        {
            this.SetConnection(connection);
            this.SetTransaction(transction);
        }
        
        /// <summary>
        /// Writes all seven values on a connection with no transaction attached.
        /// </summary>
        public AddPreviousTag(SqlConnection connection, int _tagId, int _hostId, bool _enabled, string _tagCategory, string _tagValue, int _categoryId, int _groupId) : this(connection)
        {
            this.TagId = _tagId;
            this.HostId = _hostId;
            this.Enabled = _enabled;
            this.TagCategory = _tagCategory;
            this.TagValue = _tagValue;
            this.CategoryId = _categoryId;
            this.GroupId = _groupId;
        }
        
        public int TagId
        {
            set
            {
                SetValue("@TagId", value);
            }
        }
        
        public int HostId
        {
            set
            {
                SetValue("@HostId", value);
            }
        }
        
        /// <summary>
        /// Enabled is typed bool, matching DbType.Boolean.
        /// </summary>
        public bool Enabled
        {
            set
            {
                SetValue("@Enabled", value);
            }
        }
        
        public string TagCategory
        {
            set
            {
                SetValue("@TagCategory", value);
            }
        }
        
        public string TagValue
        {
            set
            {
                SetValue("@TagValue", value);
            }
        }
        
        public int CategoryId
        {
            set
            {
                SetValue("@CategoryId", value);
            }
        }
        
        public int GroupId
        {
            set
            {
                SetValue("@GroupId", value);
            }
        }
    }
}
