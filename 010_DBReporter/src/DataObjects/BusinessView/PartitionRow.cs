/*
 * Holds one partition row: a name, two attribute names, a deletion time, an object type byte and
 * two flags, with an ID from BaseDataObject. The string setters enforce length limits and throw on
 * input that is too long. ObjectTypeTyped gives a nullable VIObjectType view of the same stored
 * byte, so writing either property changes what the other reports.
 */
using System;
using System.Xml.Serialization;
using DataSets;

namespace DBReporter.DataObjects.BusinessView
{
    public class PartitionRow : BaseDataObject
    {
        private string _name;
        private string _defaultAttributeName;
        private string _attributeName;
        private DateTime _deleted;
        private byte _objectType;
        private bool _showDashboardUncategorized;
        private bool _groupType;


        /// <summary>
        /// A stored byte of 0 reads as null, and any other byte is cast to VIObjectType; for
        /// example, ObjectType 3 reads as (VIObjectType)3. Writing null, or a value whose byte is
        /// 0, stores 0.
        /// </summary>
        public VIObjectType? ObjectTypeTyped
        {
            get
            {
                if (ObjectType > 0)
                    return (VIObjectType)ObjectType;
                else
                    return null;

            }
            set
            {
                if ((value != null) && ((byte)value > 0))
                    ObjectType = (byte)value;
                else
                    ObjectType = 0;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Up to 100 characters pass and 101 throws. A null value throws
                // NullReferenceException because Length is read first.
                if (value.Length > 100)
                    throw new Exception("Name length should be less than 100");
                _name = value;
            }
        }

        public string DefaultAttributeName
        {
            get
            {
                return _defaultAttributeName;
            }
            set
            {
                if (value.Length > 100)
                    throw new Exception("DefaultAttributeName length should be less than 100");
                _defaultAttributeName = value;
            }
        }

        public string AttributeName
        {
            get
            {
                return _attributeName;
            }
            set
            {
                // AttributeName allows up to 255 characters, more than the 100 allowed for Name
                // and DefaultAttributeName.
                if (value.Length > 255)
                    throw new Exception("AttributeName length should be less than 255");
                _attributeName = value;
            }
        }

        /// <summary>
        /// Excluded from XML serialization, so a deserialized row keeps DateTime.MinValue here.
        /// </summary>
        [XmlIgnore]
        public DateTime Deleted
        {
            set
            {
                _deleted = value;
            }
            get
            {
                return _deleted;
            }
        }

        public byte ObjectType
        {
            set
            {
                _objectType = value;
            }
            get
            {
                return _objectType;
            }
        }

        public bool ShowDashboardUncategorized
        {
            set
            {
                _showDashboardUncategorized = value;
            }
            get
            {
                return _showDashboardUncategorized;
            }
        }

        public bool GroupType
        {
            set
            {
                _groupType = value;
            }
            get
            {
                return _groupType;
            }
        }

        public PartitionRow()
        {
        }

        /// <summary>
        /// Setters run in parameter order, so a Name that is too long throws before the attribute
        /// names are checked. ObjectType is assigned as a raw byte, bypassing the nullable mapping.
        /// </summary>
        public PartitionRow(int _id,
            string _name,
            string _defaultAttributeName,
            string _attributeName,
            DateTime _deleted,
            byte _objectType,
            bool _showDashboardUncategorized,
            bool _groupType
        )
        {
            ID = _id;
            Name = _name;
            DefaultAttributeName = _defaultAttributeName;
            AttributeName = _attributeName;
            Deleted = _deleted;
            ObjectType = _objectType;
            ShowDashboardUncategorized = _showDashboardUncategorized;
            GroupType = _groupType;
        }
    }
}
