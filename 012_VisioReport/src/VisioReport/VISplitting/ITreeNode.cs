namespace VisioReport.VISplitting
{
    using System.Collections.Generic;
    using static DataSets.DataSetVi;

    /// <summary>
    /// Defines node of the tree-like structure that stores the disconnected
    /// shaped report structure
    /// </summary>
    public interface ITreeNode
    {
        /// <summary>
        /// Gets collection of DataTableObjectRows associated by parent member
        /// relationship with this node
        /// </summary>
        /// <returns>List of DataTableObjectRows</returns>
        List<DataTableObjectsRow> GetVIChilds();

        /// <summary>
        /// Adds a node beneath this one. Because ChildNodes is keyed by string, each key holds at
        /// most one child.
        /// </summary>
        void AddChildNode(ITreeNode node);

        /// <summary>
        /// Gets collection of the child nodes
        /// </summary>
        Dictionary<string, ITreeNode> ChildNodes
        {
            // A Dictionary gives no defined enumeration order, so code that walks children must
            // not rely on their order.
            get;
        }

        /// <summary>
        /// Indicates that node has at least one child
        /// </summary>
        bool HasChilds
        {
            get;
        }

        /// <summary>
        /// Gets or sets the parent node
        /// </summary>
        ITreeNode ParentNode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets virtual infrastructure members that matches the criteria
        /// </summary>
        List<DataTableObjectsRow> Members
        {
            get;
        }

        /// <summary>
        /// Gets key - member name
        /// </summary>
        string Key
        {
            get;
        }
        
        /// <summary>
        /// Indicates that this node represents Datacenter object
        /// in virtual infrastructure
        /// </summary>
        bool IsDatacenter
        {
            get;
        }

        /// <summary>
        /// Gets or sets VMs count that this node carries
        /// </summary>
        uint VMsCount
        {
            // The count is unsigned, so it is never negative. Decrementing past zero in an
            // unchecked context wraps to 4294967295.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets Virtual Disks count that this node carries
        /// </summary>
        uint VirtualDisksCount
        {
            // The same unsigned rule applies here: subtracting below zero wraps instead of going
            // negative.
            get;
            set;
        }

        /// <summary>
        /// Gets total VMs count within subtree(start - this node)
        /// </summary>
        uint GetTotalVMsCount();

        /// <summary>
        /// Gets total Virtual Disks count within subtree(start - this node)
        /// </summary>
        uint GetTotalVirtualDisksCount();
      }
}
