using System.Collections.Generic;
using System.Linq;
using DataSets;
using VisioReport.VISplitting;

namespace VisioReport
{
    /// <summary>
    /// The host containers of a part of the split infrastructure: its cluster nodes (the cluster with its hosts
    /// as members) and its nodes of single hosts, as the splitting tree holds them under the part's roots.
    /// </summary>
    public class HostsAndClusters
    {
        private readonly List<VITreeNode> _clusters = new List<VITreeNode>();
        private readonly List<ITreeNode> _singleHosts = new List<ITreeNode>();

        public IEnumerable<VITreeNode> Clusters => _clusters;
        public IEnumerable<ITreeNode> SingleHosts => _singleHosts;
        /// <summary>
        /// Builds a new list on every read.
        /// </summary>
        public List<DataSetVi.DataTableObjectsRow> ClusterObjects => _clusters.Select(c => c.ViObject).ToList();

        public static HostsAndClusters Retrieve(ViPart viPart)
        {
            var result = new HostsAndClusters();
            // A node reached from several roots, or more than once, is collected once and its
            // subtree is walked once. This also ends cycles.
            var seen = new HashSet<ITreeNode>();
            // A null viPart, or one with no roots, gives an empty result.
            foreach (var root in viPart?.Roots ?? new List<ITreeNode>())
            {
                result.Collect(root, seen);
            }
            return result;
        }

        private void Collect(ITreeNode node, HashSet<ITreeNode> seen)
        {
            if (!seen.Add(node))
            {
                return;
            }
            // A cluster's children are still walked, so clusters below it are collected too.
            if (node is VITreeNode viNode && viNode.ViObject.Type == VIObjectType.ClusterComputeResource.ToString())
            {
                _clusters.Add(viNode);
            }
            else if (node is FakeTreeNode && node.Members != null && node.Members.Count > 0
                && node.Members.All(m => m.Type == VIObjectType.HostSystem.ToString()))
            {
                _singleHosts.Add(node);
            }
            foreach (var child in node.ChildNodes?.Values ?? Enumerable.Empty<ITreeNode>())
            {
                Collect(child, seen);
            }
        }
    }

    /// <summary>The Hyper-V failover clusters of the data set.</summary>
    internal class HV_ComputeResourceRetriever : DSObjectsRetriever
    {
        protected override IEnumerable<string> TypesToRetrieve => new[] { VIObjectType.HV_FailoverCluster.ToString() };

        /// <summary>
        /// Lazy: each enumeration wraps every row in a new HV_Cluster.
        /// </summary>
        public IEnumerable<HyperV_Configuration.HV_Cluster> Clusters =>
            m_ObjectsByTypes.Values.SelectMany(o => o.Objects).Select(r => new HyperV_Configuration.HV_Cluster(r));

        public static HV_ComputeResourceRetriever Retrieve(DataSetVi dsVi)
        {
            var result = new HV_ComputeResourceRetriever();
            result.doRetrieve(dsVi);
            return result;
        }
    }
}
