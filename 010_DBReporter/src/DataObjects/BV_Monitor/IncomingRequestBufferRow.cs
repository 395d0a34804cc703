/*
 * Buffers one incoming request as four integers: an object, a policy item group, a category and a
 * request status. It has no base class and no ID of its own, so a row is identified only by its
 * values. Neither constructor checks them.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class IncomingRequestBufferRow
    {
        private int _object;
        private int _policyItemGroup;
        private int _category;
        private int _requestStatus;
        
            
        public int Object
        {
            get { return _object; }
            set { _object = value; }
        }
            
        public int PolicyItemGroup
        {
            get { return _policyItemGroup; }
            set { _policyItemGroup = value; }
        }
            
        public int Category
        {
            get { return _category; }
            set { _category = value; }
        }
            
        public int RequestStatus
        {
            get { return _requestStatus; }
            set { _requestStatus = value; }
        }
        
        public IncomingRequestBufferRow(){}
        
        /// <summary>
        /// Parameters follow the property order. All four are int, so passing them in the wrong
        /// order compiles and stores mismatched values.
        /// </summary>
        public IncomingRequestBufferRow(int _object, int _policyItemGroup, int _category, int _requestStatus)
        {
            this.Object = _object;
            this.PolicyItemGroup = _policyItemGroup;
            this.Category = _category;
            this.RequestStatus = _requestStatus;
        }
    }
}
