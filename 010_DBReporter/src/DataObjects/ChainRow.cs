using System;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Parent and child type pair in a chain, with flags that suppress the summary for either side.
    /// </summary>
    public class ChainRow
    {
        /// <summary>
        /// Only a ChainID of zero matters, as the summary says. Nothing in this class enforces
        /// that.
        /// </summary>
        private int _chainID;
        /// <summary>
        /// Description: Location in chain, zero is the only important.
        /// System name: ChainID
        /// Type: Int
        /// Nullable: False
        /// </summary>
        public int ChainID
        {
            get { return _chainID; }
            set { _chainID = value; }
        }

        private byte _parentType;
        /// <summary>
        /// Description: BusinessView Item Type (parent)
        /// System name: ParentType
        /// Type: Tinyint
        /// Nullable: False
        /// </summary>
        public byte ParentType
        {
            get { return _parentType; }
            set { _parentType = value; }
        }

        private byte _childType;
        /// <summary>
        /// Description: BusinessView Item Type (child)
        /// System name: ChildType
        /// Type: Tinyint
        /// Nullable: False
        /// </summary>
        public byte ChildType
        {
            get { return _childType; }
            set { _childType = value; }
        }

        private bool _ignoreParent;
        /// <summary>
        /// Description: Summary will not be created for parent in chain during job execution.
        /// System name: IgnoreParent
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool IgnoreParent
        {
            get { return _ignoreParent; }
            set { _ignoreParent = value; }
        }

        private bool _ignoreChild;
        /// <summary>
        /// Description: Summary will not be created for child in chain during job execution.
        /// System name: IgnoreChild
        /// Type: Bit
        /// Nullable: False
        /// </summary>
        public bool IgnoreChild
        {
            get { return _ignoreChild; }
            set { _ignoreChild = value; }
        }

        public ChainRow()
        {
        }

        public ChainRow(int _chainID, byte _parentType, byte _childType, bool _ignoreParent, bool _ignoreChild)
        {
            this.ChainID = _chainID;
            this.ParentType = _parentType;
            this.ChildType = _childType;
            this.IgnoreParent = _ignoreParent;
            this.IgnoreChild = _ignoreChild;
        }
    }
}
