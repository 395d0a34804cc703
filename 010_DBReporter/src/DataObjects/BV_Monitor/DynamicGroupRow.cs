/*
 * Stores a dynamic group record: an inherited ID, an integer category reference, a free-text
 * expression, and a deletion time that XML serialization skips and so reads back as
 * DateTime.MinValue.
 */
using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects.BV_Monitor
{
    public class DynamicGroupRow : BaseDataObject
    {
        private int _category;
        private string _expression;
        private DateTime _deleted;
        
            
        public int Category
        {
            get { return _category; }
            set { _category = value; }
        }
            
        public string Expression
        {
            get { return _expression; }
            // Unlike the other string setters in these rows, Expression has no length check, so
            // text of any length, and null, is stored as given.
            set { 
				
				_expression = value; 
			}
        }

        [XmlIgnore]
        public DateTime Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        
        public DynamicGroupRow(){}
        
        public DynamicGroupRow(int _id, int _category, string _expression, DateTime _deleted)
        {
            this.ID = _id;
            this.Category = _category;
            this.Expression = _expression;
            this.Deleted = _deleted;
        }
    }
}
