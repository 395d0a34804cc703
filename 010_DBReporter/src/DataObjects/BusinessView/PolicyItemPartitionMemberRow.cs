/*
 * Links a policy item to a partition member by their integer references, with an inherited ID and
 * a deletion timestamp. Unlike the group buffer row, it records a deletion time instead of a
 * modifier byte.
 */
using System;
using System.Xml.Serialization;

namespace DBReporter.DataObjects.BusinessView
{
    public class PolicyItemPartitionMemberRow : BaseDataObject
    {
        private int _policyItem;
        private int _partitionMember;
        private DateTime _deleted;
        
            
        public int PolicyItem
        {
            get { return _policyItem; }
            set { _policyItem = value; }
        }
            
        public int PartitionMember
        {
            get { return _partitionMember; }
            set { _partitionMember = value; }
        }

        /// <summary>
        /// Skipped by XmlSerializer, so a deserialized link reads back as DateTime.MinValue here.
        /// </summary>
        [XmlIgnore]
        public DateTime Deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }
        
        public PolicyItemPartitionMemberRow(){}
        
        public PolicyItemPartitionMemberRow(int _id, int _policyItem, int _partitionMember, DateTime _deleted)
        {
            this.ID = _id;
            this.PolicyItem = _policyItem;
            this.PartitionMember = _partitionMember;
            this.Deleted = _deleted;
        }
    }
}
