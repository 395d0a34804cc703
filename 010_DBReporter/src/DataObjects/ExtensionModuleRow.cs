using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Extension module record. PreviewImageFileName is outside the full constructor and has to be
    /// set separately.
    /// </summary>
    public class ExtensionModuleRow : BaseDataObject
    {
        private string previewImageFileName;

        public string PreviewImageFileName
        {
            get { return previewImageFileName; }
            set { previewImageFileName = value; }
        }

        private byte _extensionModuleType;
        /// <summary>
        /// Description: ExtensionPackageType ID
        /// System name: ExtensionModuleType
        /// Type: Tinyint
        /// Nullable: False
        /// </summary>
        public byte ExtensionModuleType
        {
            get { return _extensionModuleType; }
            set { _extensionModuleType = value; }
        }

        private string _name;
        /// <summary>
        /// Description: Module name
        /// System name: Name
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 300
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // Accepts up to 300 characters. Null throws NullReferenceException.
                if (value.Length > 300) throw new Exception("Name length should be less than 300");
                _name = value;
            }
        }

        private int _version;
        /// <summary>
        /// Description: Module version
        /// System name: Version
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int Version
        {
            get { return _version; }
            set { _version = value; }
        }

        private bool _basic;
        /// <summary>
        /// Description: Module is not extensions
        /// System name: Basic
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool Basic
        {
            get { return _basic; }
            set { _basic = value; }
        }

        private string _signature;
        /// <summary>
        /// Description: Modile signature
        /// System name: Signature
        /// Type: Nvarchar
        /// Nullable: False
        /// </summary>
        public string Signature
        {
            get { return _signature; }
            // No length or null check.
            set { _signature = value; }
        }

        private System.DateTime _deleted;
        /// <summary>
        /// Description: Datetime when module is deleted
        /// System name: Deleted
        /// Type: Datetime
        /// Nullable: False
        /// </summary>
        [XmlIgnore]
        public System.DateTime Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        private bool _freeVersion;
        /// <summary>
        /// Description: Module is free version
        /// System name: FreeVersion
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool FreeVersion
        {
            get { return _freeVersion; }
            set { _freeVersion = value; }
        }

        private string _description;
        /// <summary>
        /// Description: Modules description
        /// System name: Description
        /// Type: Nvarchar
        /// Nullable: False
        /// </summary>
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        private int _previewImage;
        /// <summary>
        /// Description: Module preview image
        /// System name: PreviewImage
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int PreviewImage
        {
            get { return _previewImage; }
            set { _previewImage = value; }
        }

        private string _uid;
        /// <summary>
        /// Description: UID of Extension
        /// System name: UID
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 100
        /// </summary>
        public string UID
        {
            get { return _uid; }
            set
            {
                // Accepts up to 100 characters. A null UID throws, so the full constructor needs
                // one.
                if (value.Length > 100) throw new Exception("UID length should be less than 100");
                _uid = value;
            }
        }

        private int _order;
        /// <summary>
        /// Description: Order of ExtensionModule for sorting
        /// System name: Order
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int Order
        {
            get { return _order; }
            set { _order = value; }
        }

        private int _infrastructure;
        /// <summary>
        /// Description: Infrastructure objects related to module
        /// System name: Infrastructure
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int Infrastructure
        {
            get { return _infrastructure; }
            set { _infrastructure = value; }
        }

        private bool _sidVisibility;
        /// <summary>
        /// Description: Module uses SID
        /// System name: SIDVisibility
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool SIDVisibility
        {
            get { return _sidVisibility; }
            set { _sidVisibility = value; }
        }

        /// <summary>
        /// Uses the same backing int as Infrastructure. The cast does not check the value.
        /// </summary>
        public DataSets.Infrastructures InfrastructureTyped
        {
            get { return (DataSets.Infrastructures)_infrastructure; }
            set { _infrastructure = (int)value; }
        }

        public ExtensionModuleRow()
        {
        }

        /// <summary>
        /// Only the Name and UID setters can throw. The setters run in argument order, so a bad UID
        /// is found only after Name, Version and the other earlier fields have been assigned.
        /// </summary>
        public ExtensionModuleRow(int _id, byte _extensionModuleType, string _name, int _version, bool _basic, string _signature, System.DateTime _deleted, bool _freeVersion, string _description, int _previewImage, string _uid, int _order, int _infrastructure, bool _sidVisibility)
        {
            this.ID = _id;
            this.ExtensionModuleType = _extensionModuleType;
            this.Name = _name;
            this.Version = _version;
            this.Basic = _basic;
            this.Signature = _signature;
            this.Deleted = _deleted;
            this.FreeVersion = _freeVersion;
            this.Description = _description;
            this.PreviewImage = _previewImage;
            this.UID = _uid;
            this.Order = _order;
            this.Infrastructure = _infrastructure;
            this.SIDVisibility = _sidVisibility;
        }
    }
}
