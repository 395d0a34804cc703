/*
 * Buffers a link between a policy item and a partition member, each held as an integer reference,
 * with a byte RowModifier and the ID from BaseDataObject. Nothing is validated.
 */
namespace DBReporter.DataObjects.BusinessView
{
    public class PolicyItemGroupBufferRow : BaseDataObject
    {
        private int _policyItem;
        private int _partitionMember;
        private byte _rowModifier;
        
            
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
        /// A byte, so only 0 to 255 fit. This class does not decide what each value marks.
        /// </summary>
        public byte RowModifier
        {
            get { return _rowModifier; }
            set { _rowModifier = value; }
        }
        
        public PolicyItemGroupBufferRow(){}
        
        public PolicyItemGroupBufferRow(int _id, int _policyItem, int _partitionMember, byte _rowModifier)
        {
            this.ID = _id;
            this.PolicyItem = _policyItem;
            this.PartitionMember = _partitionMember;
            this.RowModifier = _rowModifier;
        }
    }
}
