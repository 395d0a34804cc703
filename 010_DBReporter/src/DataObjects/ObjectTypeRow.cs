using System;
using System.Collections.Generic;
using DataSets;
using System.Xml.Serialization;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Row for one object type and its property list. The string setters throw on over-long input,
    /// and a null string throws NullReferenceException, so the full constructor rejects null names
    /// and comments.
    /// </summary>
    public class ObjectTypeRow :BaseDataObject
    {

        /// <summary>
        /// Starts out as an empty list, so the filtered views below never see null unless a caller
        /// assigns null through the setter.
        /// </summary>
        private System.Collections.Generic.List<PropertyRow> properties = new System.Collections.Generic.List<PropertyRow>();
        /// <summary>
        /// PropertyRow collection
        /// </summary>
        public List<PropertyRow> Properties
        {
            get { return properties; }
            // Stores the caller's list reference, so later changes to that list show up in this
            // row and in the filtered views.
            set { properties = value; }
        }

        /// <summary>
        /// PropertyRow collection that have ShowInRS equal true
        /// </summary>
        public List<PropertyRow> RSProperties
        {
            // Builds a new list on each read, so adding to the result does not add a property to
            // this object type.
            get { return properties.FindAll(item => item.ShowInRS); }
        }

        /// <summary>
        /// PropertyRow collection that have ShowInChangeManagement equal true
        /// </summary>
        public List<PropertyRow> CMProperties
        {
            // A fresh filtered list on each call, so changes to it are not written back to
            // Properties.
            get { return properties.FindAll(item => item.ShowInChangeManagement); }
        }

        /// <summary>
        /// All PropertyRows becouse they are always present in BusinessView
        /// </summary>
        public List<PropertyRow> BJProperties
        {
            // A shallow copy of every property, not the backing list itself, so callers can
            // reorder it without touching Properties.
            get { return properties.FindAll(item=>true); }
        }

        private string _name;
        /// <summary>
        /// Description: Name of ObjectType
        /// System name: Name
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 50
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                // A length of exactly 50 is accepted; only 51 or more throws. Null input throws
                // NullReferenceException, not this message.
                if (value.Length > 50) throw new Exception("Name length should be less than 50");
                _name = value;
            }
        }

        private int _infrastructureID;
        /// <summary>
        /// Description: Where is this type can be applied
        /// System name: InfrastructureID
        /// Type: InfrastructureEnum
        /// Nullable: False
        /// </summary>
        public int InfrastructureID
        {
            get { return _infrastructureID; }
            set { _infrastructureID = value; }
        }

        private int _genericType;
        /// <summary>
        /// Description: System generic type
        /// System name: GenericType
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int GenericType
        {
            get { return _genericType; }
            set { _genericType = value; }
        }

        private string _displayName;
        /// <summary>
        /// Description: Display name of ObjectType
        /// System name: DisplayName
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 300
        /// </summary>
        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                // Accepts up to 300 characters, 300 included. Null throws before the check can
                // run.
                if (value.Length > 300) throw new Exception("DisplayName length should be less than 300");
                _displayName = value;
            }
        }

        private string _comments;
        /// <summary>
        /// Description: Description of Object Type
        /// System name: Comments
        /// Type: nvarchar
        /// Nullable: False
        /// Size: 300
        /// </summary>
        public string Comments
        {
            get { return _comments; }
            set
            {
                // Same 300-character limit as DisplayName, and null is rejected the same way.
                if (value.Length > 300) throw new Exception("Comments length should be less than 300");
                _comments = value;
            }
        }

        private bool _showInRS;
        /// <summary>
        /// Description: Can it be filtered in Reports
        /// System name: ShowInRS
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool ShowInRS
        {
            get { return _showInRS; }
            set { _showInRS = value; }
        }

        private bool _showInChangeManagement;
        /// <summary>
        /// Description: Can it be filtered in Change Management
        /// System name: ShowInChangeManagement
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool ShowInChangeManagement
        {
            get { return _showInChangeManagement; }
            set { _showInChangeManagement = value; }
        }

        private System.DateTime _createdDate;
        /// <summary>
        /// Description: Type must be filled
        /// System name: ReportCreation_Date
        /// Type: Smalldatetime
        /// Nullable: False
        /// </summary>
        [XmlIgnore]
        public System.DateTime CreatedDate
        {
            get { return _createdDate; }
            set { _createdDate = value; }
        }

        private bool _showInBusinessView;
        /// <summary>
        /// Description: Show ObjectType in BusinessView
        /// System name: ShowInBusinessView
        /// Type: bit
        /// Nullable: False
        /// </summary>
        public bool ShowInBusinessView
        {
            get { return _showInBusinessView; }
            set { _showInBusinessView = value; }
        }

        public ObjectTypeRow()
        {
        }

        /// <summary>
        /// The id is a byte, so this constructor can only build rows with IDs from 0 to 255, even
        /// though the ID it assigns is inherited.
        /// </summary>
        public ObjectTypeRow(byte _id, string _name, int _infrastructureID, int _genericType, string _displayName, string _comments, bool _showInRS, bool _showInChangeManagement, System.DateTime _createdDate, bool _showInBusinessView)
        {
            this.ID = _id;
            this.Name = _name;
            this.InfrastructureID = _infrastructureID;
            this.GenericType = _genericType;
            this.DisplayName = _displayName;
            this.Comments = _comments;
            this.ShowInRS = _showInRS;
            this.ShowInChangeManagement = _showInChangeManagement;
            this.CreatedDate = _createdDate;
            this.ShowInBusinessView = _showInBusinessView;
        }
    }
}
