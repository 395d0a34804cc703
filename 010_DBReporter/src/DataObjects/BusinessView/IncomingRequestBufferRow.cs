/*
 * Buffers one incoming request as four integers: object, policy item partition member, partition
 * and request status. It has no base class or ID. It mirrors the BV_Monitor buffer row, which uses
 * a policy item group and a category in these places.
 */
namespace DBReporter.DataObjects.BusinessView
{
    public class IncomingRequestBufferRow
    {
        private int _object;
        private int _policyItemPartitionMember;
        private int _partition;
        private int _requestStatus;
        
            
        public int Object
        {
            get { return _object; }
            set { _object = value; }
        }
            
        public int PolicyItemPartitionMember
        {
            get { return _policyItemPartitionMember; }
            set { _policyItemPartitionMember = value; }
        }
            
        public int Partition
        {
            get { return _partition; }
            set { _partition = value; }
        }
            
        public int RequestStatus
        {
            get { return _requestStatus; }
            set { _requestStatus = value; }
        }
        
        public IncomingRequestBufferRow(){}
        
        /// <summary>
        /// All four parameters are int, so the compiler does not check argument order. Swapping the
        /// partition and member compiles and stores the wrong values.
        /// </summary>
        public IncomingRequestBufferRow(int _object, int _policyItemPartitionMember, int _partition, int _requestStatus)
        {
            this.Object = _object;
            this.PolicyItemPartitionMember = _policyItemPartitionMember;
            this.Partition = _partition;
            this.RequestStatus = _requestStatus;
        }
    }
}
