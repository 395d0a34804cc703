/*
 * Holds what TreeBuilder.CreateTree produces: the root node, the datacenter nodes, and the host
 * containers (cluster and single-host nodes) found while walking the tree.
 */
using System.Collections.Generic;

namespace VisioReport.VISplitting
{
    public class SplittingTree
    {
        #region Properties
        ITreeNode m_Root = null;
        public ITreeNode Root {
            get { return m_Root; }
            set { m_Root = value; }
        }

        IEnumerable<ITreeNode> m_DCNodes = null;
        public IEnumerable<ITreeNode> Datacenters {
            get { return m_DCNodes; }
            set { m_DCNodes = value; }
        }

        IEnumerable<ITreeNode> m_HostGroups = null;
        public IEnumerable<ITreeNode> HostGroups {
            get { return m_HostGroups; }
            set { m_HostGroups = value; }
        }
        #endregion

    }
}
