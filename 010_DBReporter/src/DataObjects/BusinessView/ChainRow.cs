/*
 * Holds one row pairing a parent type and a child type under a chain ID, with a flag for each side
 * saying whether it is ignored; every property simply stores and returns its value.
 */
namespace DBReporter.DataObjects.BusinessView
{
    /// <summary>
    /// Unlike the other rows here it does not derive from BaseDataObject, so it has no ID of its
    /// own beyond ChainID.
    /// </summary>
    public class ChainRow
    {
        private int _chainID;
        private byte _parentType;
        private byte _childType;
        private bool _ignoreParent;
        private bool _ignoreChild;

        public int ChainID
        {
            get
            {
                return _chainID;
            }
            set
            {
                _chainID = value;
            }
        }

        public byte ParentType
        {
            get
            {
                return _parentType;
            }
            set
            {
                _parentType = value;
            }
        }

        public byte ChildType
        {
            get
            {
                return _childType;
            }
            set
            {
                _childType = value;
            }
        }

        public bool IgnoreParent
        {
            get
            {
                return _ignoreParent;
            }
            set
            {
                _ignoreParent = value;
            }
        }

        public bool IgnoreChild
        {
            get
            {
                return _ignoreChild;
            }
            set
            {
                _ignoreChild = value;
            }
        }

        public ChainRow()
        {
        }

        /// <summary>
        /// Values are copied into the properties in parameter order with no validation, so any
        /// combination of bytes and flags is accepted.
        /// </summary>
        public ChainRow(int _chainID,
            byte _parentType,
            byte _childType,
            bool _ignoreParent,
            bool _ignoreChild
        )
        {
            ChainID = _chainID;
            ParentType = _parentType;
            ChildType = _childType;
            IgnoreParent = _ignoreParent;
            IgnoreChild = _ignoreChild;
        }
    }
}
