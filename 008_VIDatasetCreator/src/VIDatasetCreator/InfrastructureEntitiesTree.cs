/*
 * Collects managed-object contents into a datacenter, cluster and host hierarchy keyed by each
 * object's reference value, then splits them into lists for batched export. Add calls may arrive
 * in any order: when a host or cluster names a parent not yet seen, an empty placeholder node is
 * created and filled later when AddDatacenter or AddCluster supplies its content. Objects outside
 * the hierarchy go to a flat list. GetPartsToExportByClusters and GetPartsToExportByDatacenter
 * read the finished tree, and GetLog renders it as indented text.
 */
using System;
using System.Collections.Generic;
using System.Text;

using vim = Evteto.Calderex.Vim;
using Cyleno.Visoap;

namespace VIDatasetCreator
{
    internal class InfrastructureEntitiesTree
    {
        private List<vim::ObjectContent> m_OtherObjects = new List<vim::ObjectContent>();

        /// <summary>
        /// Top-level indexes by reference value; clusters are indexed here even before they are
        /// attached to a datacenter, so AddHost and AddCluster reach the same node.
        /// </summary>
        private Dictionary<string, DatacenterNode> m_Datacenters = new Dictionary<string, DatacenterNode>();
        private Dictionary<string, ClusterNode> m_Clusters = new Dictionary<string, ClusterNode>();
        private Dictionary<string, vim::ObjectContent> m_Hosts = new Dictionary<string, vim::ObjectContent>();
        // Hosts
        public IEnumerable<vim::ObjectContent> Hosts
        {
            get
            {
                return m_Hosts.Values;
            }
        }
        // Clusters
        public IEnumerable<ClusterNode> Clusters
        {
            get
            {
                return m_Clusters.Values;
            }
        }

        // Datacenters
        public IEnumerable<DatacenterNode> Datacenters
        {
            get
            {
                return m_Datacenters.Values;
            }
        }

        // other managed objects
        public IEnumerable<vim::ObjectContent> OtherObjects
        {
            get
            {
                return m_OtherObjects;
            }
        }

        // Datacenters Content
        public List<vim::ObjectContent> DatacentersContent
        {
            get
            {
                List<vim::ObjectContent> res = new List<vim::ObjectContent>();
                foreach (DatacenterNode node in m_Datacenters.Values)
                {
                    res.Add(node.ObjectContent);
                }
                return res;
            }
        }

        // Clusters content
        public List<vim::ObjectContent> ClustersContent
        {
            get
            {
                List<vim::ObjectContent> res = new List<vim::ObjectContent>();
                foreach (ClusterNode node in m_Clusters.Values)
                {
                    res.Add(node.ObjectContent);
                }
                return res;
            }
        }

        public void AddDatacenter(vim::ObjectContent datacenterContent)
        {
            var datacenterKey = datacenterContent.obj.Value;
            DatacenterNode node = null;
            // A datacenter first created as a placeholder through GetOrCreateDatacenterNode keeps
            // its node, clusters and hosts; only its content is filled in or replaced here.
            if (!m_Datacenters.TryGetValue(datacenterKey, out node))
            {
                node = new DatacenterNode(datacenterContent);
                m_Datacenters.Add(datacenterKey, node);
            }
            else
            {
                node.ObjectContent = datacenterContent;
            }
        }

        public void AddCluster(vim::ObjectContent clusterContent, vim::ManagedObjectReference parentDcMoRef)
        {
            var clusterKey = clusterContent.obj.Value;
            // The parent must be a datacenter reference; anything else throws before any state
            // changes.
            if (parentDcMoRef == null)
                throw new System.ArgumentNullException("Cluster " + clusterKey + " parent is null.");
            if (!VITypeHelper.IsDatacenter(parentDcMoRef))
                throw new System.InvalidOperationException("Parent of cluster " + clusterKey + " is " + parentDcMoRef.type + " | " + parentDcMoRef.Value);

            ClusterNode clusterNode = null;
            // A node created earlier by AddHost with no content is reused, so the hosts already
            // attached to it stay.
            if (!m_Clusters.TryGetValue(clusterKey, out clusterNode))
            {
                clusterNode = new ClusterNode(clusterContent);
                m_Clusters.Add(clusterKey, clusterNode);
            }
            else
            {
                clusterNode.ObjectContent = clusterContent;
            }

            // Content is set before attaching, because DatacenterNode.AddCluster rejects nodes
            // whose Key is null.
            DatacenterNode dataceterNode = GetOrCreateDatacenterNode(parentDcMoRef);
            dataceterNode.AddCluster(clusterNode);
        }

        private DatacenterNode GetOrCreateDatacenterNode(vim::ManagedObjectReference datacenterMoRef)
        {
            DatacenterNode datacenterNode = null;
            // Creates an empty node under the reference value when the datacenter has not been
            // added yet; AddDatacenter fills it later.
            if (!m_Datacenters.TryGetValue(datacenterMoRef.Value, out datacenterNode))
            {
                datacenterNode = new DatacenterNode();
                m_Datacenters.Add(datacenterMoRef.Value, datacenterNode);
            }

            return datacenterNode;
        }

        public void AddHost(vim::ObjectContent hostContent, vim::ManagedObjectReference parentMoRef)
        {
            var hostKey = hostContent.obj.Value;
            if (parentMoRef == null)
                throw new System.ArgumentNullException("Host " + hostKey + " parent is null.");

            // Hosts directly under a datacenter become single hosts; hosts under a cluster go to
            // that cluster, which is created empty if unseen but is not attached to any datacenter
            // until AddCluster runs for it. Other parent types throw.
            if (VITypeHelper.IsDatacenter(parentMoRef))
            {
                DatacenterNode dcNode = GetOrCreateDatacenterNode(parentMoRef);
                dcNode.AddSingleHost(hostContent);
            }
            else if (VITypeHelper.IsClusterComputeResource(parentMoRef))
            {
                ClusterNode clusterNode = null;
                if (!m_Clusters.TryGetValue(parentMoRef.Value, out clusterNode))
                {
                    clusterNode = new ClusterNode();
                    m_Clusters.Add(parentMoRef.Value, clusterNode);
                }

                clusterNode.AddHost(hostContent);
            }
            else
            {
                throw new System.InvalidOperationException("Parent of host " + hostKey + " is " + parentMoRef.type + " | " + parentMoRef.Value);
            }
        }
        /// <summary>
        /// No deduplication here: adding the same content twice puts it in every export twice.
        /// </summary>
        public void AddOtherObject(vim::ObjectContent content)
        {
            m_OtherObjects.Add(content);
        }

        public string GetLog()
        {
            StringBuilder sbLog = new StringBuilder();
            sbLog.AppendLine("Infrastructure entities tree");
            foreach (var dcNode in m_Datacenters.Values)
            {
                dcNode.LogDatacenter(sbLog);
            }
            sbLog.AppendLine("Count of other objects: " + m_OtherObjects.Count.ToString());

            return sbLog.ToString();
        }

        /// <summary>
        /// Example: other objects o1, o2 and datacenter dc-1 holding cluster c-1 with hosts h-1,
        /// h-2 plus single host h-3 give [[o1, o2, dc-1, h-3], [c-1, h-1, h-2]]. Every cluster in
        /// the index gets its own list, including one never attached to a datacenter.
        /// </summary>
        public List<List<vim::ObjectContent>> GetPartsToExportByClusters()
        {
            var res = new List<List<vim::ObjectContent>>();
            List<vim::ObjectContent> otherObjContent = new List<vim::ObjectContent>();
            otherObjContent.AddRange(m_OtherObjects);
            foreach (DatacenterNode dcNode in m_Datacenters.Values)
            {
                otherObjContent.Add(dcNode.ObjectContent);
                otherObjContent.AddRange(dcNode.SingleHosts);
            }
            res.Add(otherObjContent);

            foreach (ClusterNode clNode in m_Clusters.Values)
            {
                List<vim::ObjectContent> list = new List<vim::ObjectContent>();
                list.Add(clNode.ObjectContent);
                list.AddRange(clNode.Hosts);
                res.Add(list);
            }

            return res;
        }

        /// <summary>
        /// With the same example the result is [[o1, o2], [dc-1, c-1, h-1, h-2, h-3]]: the first
        /// list always holds the other objects, even when empty, and clusters appear only through
        /// the datacenter they were attached to.
        /// </summary>
        public List<List<vim::ObjectContent>> GetPartsToExportByDatacenter()
        {
            var res = new List<List<vim::ObjectContent>>();
            List<vim::ObjectContent> otherObjContent = new List<vim::ObjectContent>();
            otherObjContent.AddRange(m_OtherObjects);
            res.Add(otherObjContent);
            foreach (DatacenterNode dcNode in m_Datacenters.Values)
            {
                res.Add(dcNode.GetAllContent());
            }

            return res;
        }
    }

    /// <summary>
    /// Base for tree nodes: holds optional object content, and Key is derived from it, so a
    /// placeholder built with the parameterless constructor has a null Key until content is
    /// assigned.
    /// </summary>
    internal abstract class InfatructureIntitiesTreeNode
    {
        private vim::ObjectContent m_ObjectContent;
        public vim::ObjectContent ObjectContent { get { return m_ObjectContent; } set { m_ObjectContent = value; } }
        public string Key
        {
            get
            {
                return (m_ObjectContent != null) ? m_ObjectContent.obj.Value : null;
            }
        }

        protected InfatructureIntitiesTreeNode(vim::ObjectContent objContent)
        {
            m_ObjectContent = objContent;
        }

        protected InfatructureIntitiesTreeNode()
        {
        }

        /// <summary>
        /// Formats as "type | value"; the content passed in must be non-null.
        /// </summary>
        protected string LogContent(vim::ObjectContent content)
        {
            return content.obj.type + " | " + content.obj.Value;
        }
    }

    internal class DatacenterNode : InfatructureIntitiesTreeNode
    {
        private Dictionary<string, ClusterNode> m_Clusters = new Dictionary<string, ClusterNode>();
        private Dictionary<string, vim::ObjectContent> m_SingleHosts = new Dictionary<string, vim::ObjectContent>();

        public DatacenterNode(vim::ObjectContent datacenterContent) : base(datacenterContent)
        {
        }

        public DatacenterNode()
        {
        }

        public void AddCluster(ClusterNode clusterNode)
        {
            if (clusterNode.Key == null)
                throw new System.InvalidOperationException("Cluster without content");

            // Duplicate keys are ignored, so attaching the same cluster twice is harmless.
            if (!m_Clusters.ContainsKey(clusterNode.Key))
                m_Clusters.Add(clusterNode.Key, clusterNode);
        }
        public IEnumerable<vim::ObjectContent> SingleHosts
        {
            get
            {
                return m_SingleHosts.Values;
            }
        }
        public void AddSingleHost(vim::ObjectContent hostContent)
        {
            var key = hostContent.obj.Value;
            // The first content stored for a host key wins; later additions with the same key are
            // dropped, unlike AddDatacenter which replaces content.
            if (!m_SingleHosts.ContainsKey(key))
                m_SingleHosts.Add(key, hostContent);
        }

        /// <summary>
        /// Indentation shows depth: datacenter at column zero, its clusters and single hosts one
        /// tab in, cluster hosts two tabs in.
        /// </summary>
        public void LogDatacenter(StringBuilder sbLog)
        {
            sbLog.AppendLine(LogContent(ObjectContent));
            foreach (ClusterNode node in m_Clusters.Values)
            {
                node.LogCluster(sbLog);
            }
            foreach (vim::ObjectContent content in m_SingleHosts.Values)
            {
                sbLog.AppendLine("\t" + LogContent(content));
            }
        }

        /// <summary>
        /// Order: datacenter, then each cluster followed by its hosts, then the single hosts.
        /// </summary>
        public List<vim::ObjectContent> GetAllContent()
        {
            List<vim::ObjectContent> list = new List<vim::ObjectContent>();
            list.Add(ObjectContent);
            foreach (ClusterNode node in m_Clusters.Values)
            {
                list.Add(node.ObjectContent);
                list.AddRange(node.Hosts);
            }
            list.AddRange(m_SingleHosts.Values);
            return list;
        }
    }

    internal class ClusterNode : InfatructureIntitiesTreeNode
    {
        private Dictionary<string, vim::ObjectContent> m_Hosts = new Dictionary<string, vim::ObjectContent>();
        public ClusterNode(vim::ObjectContent clusterContent) : base (clusterContent)
        {
        }

        public ClusterNode()
        {
        }

        public IEnumerable<vim::ObjectContent> Hosts
        {
            get
            {
                return m_Hosts.Values;
            }
        }
        public void AddHost(vim::ObjectContent hostContent)
        {
            var key = hostContent.obj.Value;
            // Same first-wins rule as single hosts: a repeated host key keeps the original
            // content.
            if (!m_Hosts.ContainsKey(key))
                m_Hosts.Add(key, hostContent);
        }
        public void LogCluster(StringBuilder sbLog)
        {
            sbLog.AppendLine("\t" + LogContent(ObjectContent));
            foreach (vim::ObjectContent content in m_Hosts.Values)
            {
                sbLog.AppendLine("\t\t" + LogContent(content));
            }
        }
    }

}
