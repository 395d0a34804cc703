/*
 * Same shape as the BV_Monitor dynamic group row, but it points at a partition instead of a
 * category. It holds an inherited ID, an integer partition reference, an unchecked expression and
 * a deletion time hidden from XML.
 */
using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects.BusinessView
{
    public class DynamicGroupRow : BaseDataObject
    {
        private int _partition;
        private string _expression;
        private DateTime _deleted;
        
            
        public int Partition
        {
            get { return _partition; }
            set { _partition = value; }
        }
            
        public string Expression
        {
            get { return _expression; }
            // No length or null check, so any expression text is stored as given.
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
        
        public DynamicGroupRow(int _id, int _partition, string _expression, DateTime _deleted)
        {
            this.ID = _id;
            this.Partition = _partition;
            this.Expression = _expression;
            this.Deleted = _deleted;
        }
    }
}
