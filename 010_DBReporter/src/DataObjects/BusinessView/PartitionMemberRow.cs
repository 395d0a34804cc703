/*
 * Holds one partition member: name, description and friendly name strings with length limits, a
 * partition reference, a deletion time hidden from XML, and the ID from BaseDataObject. The full
 * constructor assigns through the properties. An overlong string therefore throws
 * System.Exception, a null one throws NullReferenceException, and in either case no object is
 * produced.
 */
using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects.BusinessView
{
    public class PartitionMemberRow : BaseDataObject
    {
        private string _name;
        private string _description;
        private int _partition;
        private DateTime _deleted;
        private string _friendlyName;
        
            
        public string Name
        {
            get { return _name; }
            set { 
				if (value.Length > 255)	{
					throw new System.Exception("Name length should be less than 255"); 
				}
				
				_name = value; 
			}
        }
            
        public string Description
        {
            get { return _description; }
            set { 
				// Up to 500 characters pass and 501 throws, against a limit of 255 for Name and
				// FriendlyName.
				if (value.Length > 500)	{
					throw new System.Exception("Description length should be less than 500"); 
				}
				
				_description = value; 
			}
        }
            
        public int Partition
        {
            get { return _partition; }
            set { _partition = value; }
        }

        [XmlIgnore]
        public DateTime Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
            
        public string FriendlyName
        {
            get { return _friendlyName; }
            set { 
				if (value.Length > 255)	{
					throw new System.Exception("FriendlyName length should be less than 255"); 
				}
				
				_friendlyName = value; 
			}
        }
        
        /// <summary>
        /// The parameterless constructor bypasses every check and leaves the three strings null.
        /// </summary>
        public PartitionMemberRow(){}
        
        public PartitionMemberRow(int _id, string _name, string _description, int _partition, DateTime _deleted, string _friendlyName)
        {
            this.ID = _id;
            this.Name = _name;
            this.Description = _description;
            this.Partition = _partition;
            this.Deleted = _deleted;
            this.FriendlyName = _friendlyName;
        }
    }
}
