/*
 * A tree node that stands for no inventory object, either grouping given rows such as leftover
 * hosts or datastores, or acting as a synthetic parent.
 */
using System;
using System.Collections.Generic;
using DataSets;

namespace VisioReport.VISplitting
{
    public class FakeTreeNode : TreeNode
    {
        /// <summary>
        /// A fresh GUID per instance makes Key unique, so nodes with the same name can sit under
        /// one parent whose child dictionary rejects duplicate keys.
        /// </summary>
        Guid guid = Guid.NewGuid();
        const string CONS_NAME = "FAKE-NODE";
        protected string Name => m_Name;
        string m_Name = CONS_NAME;
        /// <summary>
        /// A null name keeps FAKE-NODE, and the members list is stored as passed rather than
        /// copied.
        /// </summary>
        public FakeTreeNode(string name, List<DataSetVi.DataTableObjectsRow> members)
        {
            if (name != null)
            { 
                m_Name = name;
            }
            Members = members;
        }

        public FakeTreeNode()
        {

        }

        #region Overrides
        public override string Key => Name + "-" + guid;

        /// <summary>
        /// The members themselves are the node's inventory children.
        /// </summary>
        public override List<DataSetVi.DataTableObjectsRow> GetVIChilds()
        {
            return Members;
        }

        public override string ToString()
        {
            return Key + " VMs: " + GetTotalVMsCount() + " VDisks: " + GetTotalVirtualDisksCount();
        }

        #endregion

    }
}
