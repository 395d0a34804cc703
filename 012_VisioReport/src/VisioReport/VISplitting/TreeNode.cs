using System.Collections.Generic;
using DataSets;

namespace VisioReport.VISplitting
{
    #region Tree Node Interface
#if TREE_NODE_INTERFACE_REPEAT // a shorter repeat of ITreeNode.cs's interface (no ChildNodes, HasChilds); that one is built
    /// <summary>
    /// A node in the splitting tree. Members are the inventory rows the node groups together, such
    /// as the hosts of a cluster.
    /// </summary>
    public interface ITreeNode
    {
        string Key { get; }
        List<DataSetVi.DataTableObjectsRow> Members { get; set; }
        ITreeNode ParentNode { get; set; }

        bool IsDatacenter { get; }
        void AddChildNode(ITreeNode node);
        List<DataSetVi.DataTableObjectsRow> GetVIChilds();
        uint GetTotalVMsCount();
        uint GetTotalVirtualDisksCount();
        uint VMsCount { get; set; }
        uint VirtualDisksCount { get; set; }
    }
#endif
    #endregion

    /// <summary>
    /// Children are kept by key, and the GetTotal* methods add this node's own count to the totals
    /// of all its descendants.
    /// </summary>
    public abstract class TreeNode : ITreeNode
    {
        private ITreeNode m_ParentNode;
        Dictionary<string, ITreeNode> m_ChildNodes = new Dictionary<string, ITreeNode>();
        private uint m_VMsCount;
        private uint m_VDisksCount;
        List<DataSetVi.DataTableObjectsRow> m_Members = new List<DataSetVi.DataTableObjectsRow>();
        public abstract string Key { get; }

        public bool HasChilds {
            get {
                return (m_ChildNodes != null) && (m_ChildNodes.Count > 0);
            }
        }
        public List<DataSetVi.DataTableObjectsRow> Members {
            get { return m_Members; }
            set { m_Members = value; }
        }
        public uint VMsCount {
            get { return m_VMsCount; }
            set { m_VMsCount = value; }
        }
        public uint VirtualDisksCount {
            get { return m_VDisksCount; }
            set { m_VDisksCount = value; }
        }

        public virtual bool IsDatacenter => false;

        /// <summary>
        /// Throws on a duplicate key. This also sets no ParentNode, so callers must set it
        /// themselves.
        /// </summary>
        public void AddChildNode(ITreeNode node)
        {
            m_ChildNodes.Add(node.Key, node);
        }
        public abstract List<DataSetVi.DataTableObjectsRow> GetVIChilds();
        public Dictionary<string, ITreeNode> ChildNodes => m_ChildNodes;

        public ITreeNode ParentNode {
            set { m_ParentNode = value; }
            get { return m_ParentNode; }
        }

        /// <summary>
        /// The sum is a uint and wraps around silently if it overflows.
        /// </summary>
        public uint GetTotalVMsCount()
        {
            uint res = VMsCount;
            foreach (var item in m_ChildNodes.Values)
            {
                res += item.GetTotalVMsCount();
            }
            return res;
        }
        public uint GetTotalVirtualDisksCount()
        {
            uint res = VirtualDisksCount;
            foreach (var item in m_ChildNodes.Values)
            {
                res += item.GetTotalVirtualDisksCount();
            }
            return res;
        }
    }


}
