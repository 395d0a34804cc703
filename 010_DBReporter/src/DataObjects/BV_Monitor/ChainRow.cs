/*
 * Holds one chain link as a chain ID, parent and child type codes stored as bytes, and an ignore
 * flag for each side. It does not derive from BaseDataObject, so ChainID is its only identifier
 * and no inherited ID exists.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class ChainRow
    {
        private int _chainID;
        private byte _parentType;
        private byte _childType;
        private bool _ignoreParent;
        private bool _ignoreChild;
        
        public ChainRow()
        {

        }

        /// <summary>
        /// The constructor sets values through the properties, and neither the bytes nor the flags
        /// are checked. A default instance has ChainID 0, both type codes 0 and both flags false.
        /// </summary>
        public ChainRow(int _chainID, byte _parentType, byte _childType, bool _ignoreParent, bool _ignoreChild)
        {
            this.ChainID = _chainID;
            this.ParentType = _parentType;
            this.ChildType = _childType;
            this.IgnoreParent = _ignoreParent;
            this.IgnoreChild = _ignoreChild;
        }

        public int ChainID
        {
            get { return _chainID; }
            set { _chainID = value; }
        }
            
        public byte ParentType
        {
            get { return _parentType; }
            set { _parentType = value; }
        }
            
        public byte ChildType
        {
            get { return _childType; }
            set { _childType = value; }
        }
            
        public bool IgnoreParent
        {
            get { return _ignoreParent; }
            set { _ignoreParent = value; }
        }
            
        public bool IgnoreChild
        {
            get { return _ignoreChild; }
            set { _ignoreChild = value; }
        }
    }
}
