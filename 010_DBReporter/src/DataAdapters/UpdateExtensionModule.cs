/*
 * Prepares the reporter.UpdateExtensionModule call through PRBase with thirteen input parameters.
 * They are named for a module's identity, name, version, flags, signature, description, type,
 * preview image, order and infrastructure. The parameterless constructor registers them, and the
 * connection, transaction and full-value constructors chain to it, so registration always precedes
 * attaching a connection or assigning values. Values flow one way, from write-only properties into
 * SetValue, and nothing here runs the call.
 */
namespace DBReporter.DataAdapters
{
    using System;
    using System.Data;
    using Microsoft.Data.SqlClient;
    
    /// <summary>UpdateExtensionModuleAdapter</summary>
    public sealed class UpdateExtensionModule : PRBase
    {
    
    #region Constructor
    
        public UpdateExtensionModule() 
            : base("reporter.UpdateExtensionModule")
        {
            // The identifier is registered as @Id, not the @ID spelling used by the other
            // adapters, and its setter uses the same casing.
            AddParameter("@Id", ParameterDirection.Input, "Id", DbType.Int32, 10, 0, 0);
            AddParameter("@Name", ParameterDirection.Input, "Name", DbType.String, 0, 0, 300);
            // Version is a plain Int32, so it holds one integer rather than a dotted string.
            AddParameter("@Version", ParameterDirection.Input, "Version", DbType.Int32, 10, 0, 0);
            AddParameter("@Basic", ParameterDirection.Input, "Basic", DbType.Boolean, 0, 0, 0);
            // Signature and Description both use length -1, while Name is held to 300 and UID to
            // 100.
            AddParameter("@Signature", ParameterDirection.Input, "Signature", DbType.String, 0, 0, -1);
            AddParameter("@Description", ParameterDirection.Input, "Description", DbType.String, 0, 0, -1);
            AddParameter("@FreeVersion", ParameterDirection.Input, "FreeVersion", DbType.Boolean, 0, 0, 0);
            AddParameter("@UID", ParameterDirection.Input, "UID", DbType.String, 0, 0, 100);
            // ExtensionModuleTypeID is a Byte with first numeric setting 3, matching the three
            // digits of 255, and the property's byte type keeps values within 0 to 255.
            AddParameter("@ExtensionModuleTypeID", ParameterDirection.Input, "ExtensionModuleTypeID", DbType.Byte, 3, 0, 0);
            AddParameter("@PreviewImage", ParameterDirection.Input, "PreviewImage", DbType.Int32, 10, 0, 0);
            AddParameter("@Order", ParameterDirection.Input, "Order", DbType.Int32, 10, 0, 0);
            AddParameter("@Infrastructure", ParameterDirection.Input, "Infrastructure", DbType.Int32, 10, 0, 0);
            AddParameter("@SIDVisibility", ParameterDirection.Input, "SIDVisibility", DbType.Boolean, 0, 0, 0);
        }
        
        public UpdateExtensionModule(SqlConnection connection)
            : this()
        {
            SetConnection(connection);
        }
        
        public UpdateExtensionModule(SqlConnection connection, SqlTransaction transction)
            : this()
        {
            SetConnection(connection);
            SetTransaction(transction);
        }
        
        /// <summary>
        /// Assigns the thirteen values in registration order after this(connection) has registered
        /// the parameters and attached the connection; no variant of this constructor takes a
        /// transaction.
        /// </summary>
        public UpdateExtensionModule(SqlConnection connection, int _id, string _name, int _version, bool _basic, string _signature, string _description, bool _freeVersion, string _uid, byte _extensionModuleTypeID, int _previewImage, int _order, int _infrastructure, bool _sidVisibility)
            : this(connection)
        {
            this.Id = _id;
            this.Name = _name;
            this.Version = _version;
            this.Basic = _basic;
            this.Signature = _signature;
            this.Description = _description;
            this.FreeVersion = _freeVersion;
            this.UID = _uid;
            this.ExtensionModuleTypeID = _extensionModuleTypeID;
            this.PreviewImage = _previewImage;
            this.Order = _order;
            this.Infrastructure = _infrastructure;
            this.SIDVisibility = _sidVisibility;
        }
    
    #endregion

    #region methods
        public int Id
        {
            set
            {
                SetValue("@Id", value);
            }
        }
        
        public string Name
        {
            set
            {
                SetValue("@Name", value);
            }
        }
        
        public int Version
        {
            set
            {
                SetValue("@Version", value);
            }
        }
        
        public bool Basic
        {
            set
            {
                SetValue("@Basic", value);
            }
        }
        
        public string Signature
        {
            set
            {
                SetValue("@Signature", value);
            }
        }
        
        public string Description
        {
            set
            {
                SetValue("@Description", value);
            }
        }
        
        public bool FreeVersion
        {
            set
            {
                SetValue("@FreeVersion", value);
            }
        }
        
        public string UID
        {
            set
            {
                SetValue("@UID", value);
            }
        }
        
        public byte ExtensionModuleTypeID
        {
            set
            {
                SetValue("@ExtensionModuleTypeID", value);
            }
        }
        
        public int PreviewImage
        {
            set
            {
                SetValue("@PreviewImage", value);
            }
        }
        
        public int Order
        {
            set
            {
                SetValue("@Order", value);
            }
        }
        
        public int Infrastructure
        {
            set
            {
                SetValue("@Infrastructure", value);
            }
        }
        
        /// <summary>
        /// SIDVisibility is a Boolean flag like Basic and FreeVersion; each is set independently,
        /// and nothing here makes one depend on another.
        /// </summary>
        public bool SIDVisibility
        {
            set
            {
                SetValue("@SIDVisibility", value);
            }
        }
    #endregion
    }
}
