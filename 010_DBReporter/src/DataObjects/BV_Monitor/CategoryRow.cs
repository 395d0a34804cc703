/*
 * Carries one category record: three length-checked strings for the name and attribute names, type
 * and infrastructure codes stored as bytes, several display and sync flags, and deleted and
 * modified timestamps, on top of the ID from BaseDataObject. The full constructor assigns through
 * each property in parameter order. The first string that breaks its limit therefore stops
 * construction with an exception, and the fields after it are never set. Both DateTime values are
 * kept out of XML, so a serialized copy holds only the strings, bytes and flags.
 */
using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects.BV_Monitor
{
    public class CategoryRow : BaseDataObject
    {
        private string _name;
        private string _defaultAttributeName;
        private string _attributeName;
        private DateTime _deleted;
        private byte _objectType;
        private bool _showDashboardUncategorized;
        private bool _groupType;
        private DateTime _modified;
        private string _modifiedBy;
        private byte _infrastructure;
        private bool _byTags;
        private bool _caldeRexSync;
        
            
        public string Name
        {
            get { return _name; }
            set { 
				// Up to 100 characters pass and 101 throws. Every checked string in these rows
				// uses the same > test, so the number in each message is itself an allowed length.
				if (value.Length > 100)	{
					throw new System.Exception("Name length should be less than 100"); 
				}
				
				_name = value; 
			}
        }
            
        public string DefaultAttributeName
        {
            get { return _defaultAttributeName; }
            set { 
				if (value.Length > 100)	{
					throw new System.Exception("DefaultAttributeName length should be less than 100"); 
				}
				
				_defaultAttributeName = value; 
			}
        }
            
        public string AttributeName
        {
            get { return _attributeName; }
            set { 
				// AttributeName allows 255 characters, more than the 100 allowed for Name and
				// DefaultAttributeName. As in the other checked setters, a null value throws
				// NullReferenceException here.
				if (value.Length > 255)	{
					throw new System.Exception("AttributeName length should be less than 255"); 
				}
				
				_attributeName = value; 
			}
        }

        [XmlIgnore]
        public DateTime Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
            
        public byte ObjectType
        {
            get { return _objectType; }
            set { _objectType = value; }
        }
            
        public bool ShowDashboardUncategorized
        {
            get { return _showDashboardUncategorized; }
            set { _showDashboardUncategorized = value; }
        }
            
        public bool GroupType
        {
            get { return _groupType; }
            set { _groupType = value; }
        }

        /// <summary>
        /// Like Deleted, Modified is skipped by XmlSerializer. ModifiedBy below is still
        /// serialized, so a round trip keeps who changed the row but not when.
        /// </summary>
        [XmlIgnore]
        public DateTime Modified
        {
            get { return _modified; }
            set { _modified = value; }
        }
            
        public string ModifiedBy
        {
            get { return _modifiedBy; }
            set { 
				if (value.Length > 255)	{
					throw new System.Exception("ModifiedBy length should be less than 255"); 
				}
				
				_modifiedBy = value; 
			}
        }
            
        public byte Infrastructure
        {
            get { return _infrastructure; }
            set { _infrastructure = value; }
        }
            
        public bool ByTags
        {
            get { return _byTags; }
            set { _byTags = value; }
        }
            
        public bool caldeRexSync
        {
            get { return _caldeRexSync; }
            set { _caldeRexSync = value; }
        }
        
        public CategoryRow(){}
        
        /// <summary>
        /// Parameter order mirrors field order. The two DateTime parameters sit fifth and ninth of
        /// thirteen, and ObjectType and Infrastructure are both bytes, so swapped arguments of
        /// matching type compile without error.
        /// </summary>
        public CategoryRow(int _id, string _name, string _defaultAttributeName, string _attributeName, DateTime _deleted, byte _objectType, bool _showDashboardUncategorized, bool _groupType, DateTime _modified, string _modifiedBy, byte _infrastructure, bool _byTags, bool _caldeRexSync)
        {
            this.ID = _id;
            this.Name = _name;
            this.DefaultAttributeName = _defaultAttributeName;
            this.AttributeName = _attributeName;
            this.Deleted = _deleted;
            this.ObjectType = _objectType;
            this.ShowDashboardUncategorized = _showDashboardUncategorized;
            this.GroupType = _groupType;
            this.Modified = _modified;
            this.ModifiedBy = _modifiedBy;
            this.Infrastructure = _infrastructure;
            this.ByTags = _byTags;
            this.caldeRexSync = _caldeRexSync;
        }
    }
}
