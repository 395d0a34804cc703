/*
 * Holds one group record with length-checked name, description, friendly name and email, a
 * category reference, a notification period and a deletion time, plus the ID from BaseDataObject.
 * The full constructor assigns through the properties in parameter order. A failing string check
 * therefore throws after the earlier values are set, and the object never reaches the caller.
 */
using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects.BV_Monitor
{
    public class GroupRow : BaseDataObject
    {
        private string _name;
        private string _description;
        private int _category;
        private DateTime _deleted;
        private string _friendlyName;
        private string _email;
        private int _notifyPeriod;
        
            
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
				// Description allows up to 500 characters, twice the 255 used by Name,
				// FriendlyName and Email. A value of 501 characters throws System.Exception, and
				// null throws NullReferenceException.
				if (value.Length > 500)	{
					throw new System.Exception("Description length should be less than 500"); 
				}
				
				_description = value; 
			}
        }
            
        public int Category
        {
            get { return _category; }
            set { _category = value; }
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
            
        public string Email
        {
            get { return _email; }
            set { 
				// Only the length is tested, not the format, so any string of 255 characters or
				// fewer is stored.
				if (value.Length > 255)	{
					throw new System.Exception("Email length should be less than 255"); 
				}
				
				_email = value; 
			}
        }
            
        public int NotifyPeriod
        {
            get { return _notifyPeriod; }
            set { _notifyPeriod = value; }
        }

        public GroupRow(){}
        
        public GroupRow(int _id, string _name, string _description, int _category, DateTime _deleted, string _friendlyName, string _email, int _notifyPeriod)
        {
            this.ID = _id;
            this.Name = _name;
            this.Description = _description;
            this.Category = _category;
            this.Deleted = _deleted;
            this.FriendlyName = _friendlyName;
            this.Email = _email;
            this.NotifyPeriod = _notifyPeriod;
        }
    }
}
