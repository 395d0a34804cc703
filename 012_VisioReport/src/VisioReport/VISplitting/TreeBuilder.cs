/*
 * Builds a SplittingTree from the inventory in a DataSetVi. CreateTree selects connectors whose
 * type joins two container types and links their endpoints into a VIForest of VITreeNodes. The
 * forest tracks sources (no parent), drains (no children) and datacenters; with no such connectors
 * it makes one parentless node per root object instead. HostsRetriever then climbs from the drains
 * toward the sources, hanging cluster nodes and a "Single Hosts" node under each container that
 * has them and skipping ones already placed lower down. VM counts then go to those containers and
 * virtual disk counts to datacenters, and the root is chosen last.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using DataSets;

namespace VisioReport.VISplitting
{
    public static class TreeBuilder
    {
        #region Inner classes
        /// <summary>
        /// Nodes are keyed by object key in m_Nodes, so each object gets one VITreeNode however
        /// many edges mention it.
        /// </summary>
        public class VIForest
        {
            public IEnumerable<ITreeNode> Drains {
                get { return m_Drains.Values; }
            }

            public IEnumerable<ITreeNode> Datacenters {
                get {
                    return m_Datacenters.Values;
                }
            }

            /// <summary>
            /// Several sources are put under a new FakeTreeNode, a single source is returned as it
            /// is, and no sources give null. Each call with several sources builds a new fake root
            /// and repoints the sources' ParentNode at it.
            /// </summary>
            public ITreeNode GetRoot()
            {
                if (m_Sources.Count > 1)
                {
                    FakeTreeNode fake = new FakeTreeNode();
                    foreach (var s in m_Sources.Values)
                    {
                        fake.AddChildNode(s);
                        s.ParentNode = fake;
                    }
                    return fake;
                }
                {
                    foreach (var s in m_Sources.Values)
                    {
                        return s;
                    }
                }
                return null;
            }
            
            /// <summary>
            /// Links one parent-child pair. A node first seen as a parent starts as a source, and
            /// one first seen as a child starts as a drain, until a later edge says otherwise.
            /// Example: edges DC to F, then F to RP, leave sources {DC} and drains {RP}; F leaves
            /// the drains on the second edge because it gains a child.
            /// </summary>
            private void AddEdge(Edge edge)
            {
                // A node that has a parent is no longer a source, and one that has a child is no
                // longer a drain. The removals run before any node is created, so a node created
                // below lands in only one of the two sets.
                if (m_Sources.ContainsKey(edge.m_Child.Key))
                {
                    m_Sources.Remove(edge.m_Child.Key);
                }

                if (m_Drains.ContainsKey(edge.m_Parent.Key))
                {
                    m_Drains.Remove(edge.m_Parent.Key);
                }

                VITreeNode parentNode = null;
                if (!m_Nodes.TryGetValue(edge.m_Parent.Key, out parentNode))
                {
                    parentNode = new VITreeNode(edge.m_Parent);
                    m_Sources.Add(parentNode.Key, parentNode);
                    m_Nodes.Add(parentNode.Key, parentNode);
                    if (parentNode.VIType == VIObjectType.Datacenter)
                    {
                        if (!m_Datacenters.ContainsKey(parentNode.Key))
                        {
                            m_Datacenters.Add(parentNode.Key, parentNode);
                        }
                    }
                }

                VITreeNode cildNode = null;
                if (!m_Nodes.TryGetValue(edge.m_Child.Key, out cildNode))
                {
                    cildNode = new VITreeNode(edge.m_Child);
                    m_Drains.Add(cildNode.Key, cildNode);
                    m_Nodes.Add(cildNode.Key, cildNode);
                    if (cildNode.VIType == VIObjectType.Datacenter)
                    {
                        if (!m_Datacenters.ContainsKey(cildNode.Key))
                        {
                            m_Datacenters.Add(cildNode.Key, cildNode);
                        }
                    }
                }

                // A repeated edge throws here, because the child key is already in the parent's
                // dictionary. A child with two parents is listed under both but keeps only the
                // last ParentNode.
                parentNode.AddChildNode(cildNode);
                cildNode.ParentNode = parentNode;
            }

            /// <summary>
            /// An object with no edges is both a source and a drain, and a repeated key throws.
            /// </summary>
            private void AddObject(DataSetVi.DataTableObjectsRow objRow)
            {
                VITreeNode vin = new VITreeNode(objRow);
                m_Nodes.Add(vin.Key, vin);
                m_Sources.Add(vin.Key, vin);
                m_Drains.Add(vin.Key, vin);
                if (vin.VIType == VIObjectType.Datacenter)
                {
                    m_Datacenters.Add(vin.Key, vin);
                }
            }

            /// <summary>
            /// Each row must be a DataTableConnectorsRow, and edges are added in row order.
            /// </summary>
            public static VIForest Create(System.Data.DataRow[] connectors)
            {
                VIForest forest = new VIForest();
                foreach (DataRow row in connectors)
                {
                    Edge edge = Edge.Create((DataSetVi.DataTableConnectorsRow)row);
                    forest.AddEdge(edge);
                }
                return forest;
            }

            public static VIForest Create(IEnumerable<string> objectKeys, DataSetVi dsVi)
            {
                VIForest forest = new VIForest();
                foreach (var objectKey in objectKeys)
                {
                    var objectRow = dsVi.GetObjectRowFromDataSet(objectKey);
                    forest.AddObject(objectRow);
                }
                return forest;
            }

            /// <summary>
            /// Sources and drains shrink as edges arrive, while m_Nodes and m_Datacenters only
            /// grow.
            /// </summary>
            Dictionary<string, ITreeNode> m_Sources = new Dictionary<string, ITreeNode>();
            Dictionary<string, ITreeNode> m_Drains = new Dictionary<string, ITreeNode>();
            Dictionary<string, ITreeNode> m_Datacenters = new Dictionary<string, ITreeNode>();
            Dictionary<string, VITreeNode> m_Nodes = new Dictionary<string, VITreeNode>();
        }

        /// <summary>
        /// Collects the host containers, meaning the cluster and single-host nodes, added to the
        /// tree during one Retrieve.
        /// </summary>
        public class HostsRetriever
        {
            public IEnumerable<ITreeNode> HostContainers {
                get { return m_HostContainers.Values; }
            }

            /// <summary>
            /// Starts at the drains, so a host or cluster reachable from several nodes goes to the
            /// first one visited from the bottom up.
            /// </summary>
            public void Retrieve(VIForest forest)
            {
                RecursiveRetrieve(forest.Drains);
            }

            #region Private helpers
            /// <summary>
            /// Dictionary.Add throws on a repeated container key; fake nodes cannot repeat because
            /// their keys include a GUID.
            /// </summary>
            private void AddHostContainers(List<ITreeNode> hostConts)
            {
                if (hostConts == null)
                {
                    throw new ArgumentNullException(nameof(hostConts));
                }
                foreach (var container in hostConts)
                {
                    m_HostContainers.Add(container.Key, container);
                }
            }

            /// <summary>
            /// Processes one level per call. Each node gets its hosts and clusters minus those
            /// already placed, and the distinct parents of the level's nodes form the next level. A
            /// node reached at several depths is processed again, and the visited keys keep its
            /// clusters and single hosts from being attached twice.
            /// </summary>
            private void RecursiveRetrieve(IEnumerable<ITreeNode> treeNodes)
            {
                Dictionary<string, ITreeNode> nodes = new Dictionary<string, ITreeNode>();
                foreach (var treeNode in treeNodes)
                {
                    var hostsClustersEnum = HostsAndClusters.Retrieve(treeNode);
                    hostsClustersEnum.Delete(m_VisitedKeys);
                    List<ITreeNode> attached = hostsClustersEnum.AttachTo(treeNode);
                    AddHostContainers(attached);
                    // Read after AttachTo, which has already removed the hosts moved into
                    // clusters, so only clusters and single hosts are recorded.
                    m_VisitedKeys.AddRange(hostsClustersEnum.Keys);
                    if ((treeNode.ParentNode != null) && (!nodes.ContainsKey(treeNode.ParentNode.Key)))
                    {
                        nodes.Add(treeNode.ParentNode.Key, treeNode.ParentNode);
                    }
                }
                {
                    // Recursion ends when a level has no parents, which happens after the sources.
                    if (nodes.Count > 0)
                    {
                        RecursiveRetrieve(nodes.Values);
                    }
                }
            }

            /// <summary>
            /// Keys already attached, shared across all levels of one Retrieve.
            /// </summary>
            List<string> m_VisitedKeys = new List<string>();
            #endregion

            Dictionary<string, ITreeNode> m_HostContainers = new Dictionary<string, ITreeNode>();

            /// <summary>
            /// Holds the hosts and clusters directly under one node, keyed by object key.
            /// </summary>
            public class HostsAndClusters
            {
                public List<string> Keys {
                    get {
                        var keys = new List<string>(m_Hosts.Keys);
                        keys.AddRange(m_Clusters.Keys);
                        return keys;
                    }
                }

                public void Delete(IEnumerable<string> keysToDelete)
                {
                    foreach (var key in keysToDelete)
                    {
                        if (m_Hosts.ContainsKey(key))
                        {
                            m_Hosts.Remove(key);
                        }
                        if (m_Clusters.ContainsKey(key))
                        {
                            m_Clusters.Remove(key);
                        }
                    }
                }

                /// <summary>
                /// Sorts the node's direct inventory children. HostSystem and
                /// ClusterComputeResource rows are taken as they are. An ESXHostSystem row is
                /// replaced by the rows in the same table whose Key is its Value plus "_ha-host",
                /// so a value of esx01 looks up Key='esx01_ha-host'. A repeated key throws.
                /// </summary>
                public static HostsAndClusters Retrieve(ITreeNode treeNode)
                {
                    HostsAndClusters madeEnum = new HostsAndClusters();
                    foreach (var r in treeNode.GetVIChilds())
                    {
                        if (r.Type == VIObjectType.HostSystem.ToString())
                        {
                            madeEnum.m_Hosts.Add(r.Key, r);
                        }
                        if (r.Type == VIObjectType.ESXHostSystem.ToString())
                        {
                            // Quotes are doubled for the Select filter literal.
                            string hostKey = (r.Value + "_ha-host").Replace("'", "''");
                            var rs = ((DataRow)r).Table.Select($"Key='{hostKey}'");
                            foreach (DataSetVi.DataTableObjectsRow rrr in rs)
                            {
                                madeEnum.m_Hosts.Add(rrr.Key, rrr);
                            }
                        }
                        if (r.Type == VIObjectType.ClusterComputeResource.ToString())
                        {
                            madeEnum.m_Clusters.Add(r.Key, r);
                        }
                    }
                    return madeEnum;
                }

                /// <summary>
                /// Makes one VITreeNode per cluster with its HostSystem child objects as members,
                /// and removes those hosts from the single-host set. Any remaining hosts go into
                /// one "Single Hosts" FakeTreeNode. Each new node is linked both ways to treeNode
                /// and returned.
                /// </summary>
                public List<ITreeNode> AttachTo(ITreeNode treeNode)
                {
                    List<ITreeNode> added = new List<ITreeNode>();
                    foreach (var cluster in m_Clusters.Values)
                    {
                        VITreeNode clusterNode = new VITreeNode(cluster);
                        foreach (var host in ((DataRow)cluster).GetChildObjects(VIObjectType.HostSystem.ToString()))
                        {
                            m_Hosts.Remove(host.Key);
                            clusterNode.Members.Add(host);
                        }
                        treeNode.AddChildNode(clusterNode);
                        clusterNode.ParentNode = treeNode;
                        added.Add(clusterNode);
                    }
                    if (m_Hosts.Count > 0)
                    {
                        var fake = new FakeTreeNode("Single Hosts", new List<DataSetVi.DataTableObjectsRow>(m_Hosts.Values));
                        treeNode.AddChildNode(fake);
                        fake.ParentNode = treeNode;
                        added.Add(fake);
                    }
                    return added;
                }

                Dictionary<string, DataSetVi.DataTableObjectsRow> m_Hosts = new Dictionary<string, DataSetVi.DataTableObjectsRow>();
                Dictionary<string, DataSetVi.DataTableObjectsRow> m_Clusters = new Dictionary<string, DataSetVi.DataTableObjectsRow>();

            }
        }
        #endregion


        /// <summary>
        /// Concatenates every ordered pair of container type names, giving 16 for the four types,
        /// including same-type pairs such as FolderFolder.
        /// </summary>
        private static List<string> GetConnectorTypes()
        {
            List<string> result = new List<string>();
            foreach (var item in ContainerTypes)
            {
                foreach (var nextItem in ContainerTypes)
                {
                    string type = item.ToString() + nextItem.ToString();
                    result.Add(type);
                }
            }
            return result;
        }

        /// <summary>
        /// Joins the types into one Select filter, "Type='FolderFolder' OR
        /// Type='FolderResourcePool' OR ...", with the trailing OR cut off. This needs at least one
        /// type, which ContainerTypes provides.
        /// </summary>
        private static string BuildConnectorsQuery()
        {
            List<string> types = GetConnectorTypes();
            StringBuilder sb = new StringBuilder();
            foreach (string item in types)
            {
                sb.AppendFormat("Type='{0}'", item);
                sb.Append(" OR ");
            }
            sb.Remove(sb.Length - " OR ".Length, " OR ".Length);
            return sb.ToString();
        }

        /// <summary>
        /// For each datacenter, gathers its direct Storage children into a "Datastores"
        /// FakeTreeNode added as a child.
        /// </summary>
        public static void RetrieveDatastores(VIForest forest)
        {
            foreach (var dcNode in forest.Datacenters)
            {
                List<DataSetVi.DataTableObjectsRow> dstores = new List<DataSetVi.DataTableObjectsRow>();
                foreach (var item in dcNode.GetVIChilds())
                {
                    if (item.Type == VIObjectType.Storage.ToString())
                    {
                        dstores.Add(item);
                    }
                }
                if (dstores.Count > 0)
                {
                    var fake = new FakeTreeNode("Datastores", dstores);
                    dcNode.AddChildNode(fake);
                }
            }
        }
        /// <summary>
        /// For each member row of each node, adds the number of that row's VirtualMachine child
        /// objects. Counts accumulate, so a second call on the same nodes doubles them.
        /// </summary>
        public static void CalculateVMs(IEnumerable<ITreeNode> nodesToCalculate)
        {
            foreach (var node in nodesToCalculate)
            {
                foreach (var memberRow in node.Members)
                {
                    List<DataSetVi.DataTableObjectsRow> cVMs = ((DataRow) memberRow).GetChildObjects(VIObjectType.VirtualMachine.ToString());
                    node.VMsCount += (uint) cVMs.Count;
                }
            }

        }
        /// <summary>
        /// Every node must be a VITreeNode, as datacenter nodes are. Only VMs directly under the
        /// node are counted, each adding its VirtualDisk child objects, and counts accumulate as in
        /// CalculateVMs.
        /// </summary>
        public static void CalculateVirtualDisks(IEnumerable<ITreeNode> nodesToCalculate)
        {
            foreach (VITreeNode node in nodesToCalculate)
            {
                foreach (var vi in node.GetVIChilds())
                {
                    if (vi.Type == VIObjectType.VirtualMachine.ToString())
                    {
                        List<DataSetVi.DataTableObjectsRow> cVirtualDisks = ((DataRow) vi).GetChildObjects(VIObjectType.VirtualDisk.ToString());
                        node.VirtualDisksCount += (uint) cVirtualDisks.Count;
                    }
                }
            }
        }

        #region Tree builder 
        /// <summary>
        /// Multiple root keys arrive as one semicolon-separated string, and empty entries are
        /// dropped, so "a;;b;" gives [a, b].
        /// </summary>
        private static List<string> GetRootObjectKeys(DataSetVi dsVi)
        {
            List<string> res = new List<string>();
            if (!dsVi.IsMultipleRootObjectReport())
            {
                var key = dsVi.GetRootObjectKeyFromDatatable();
                res.Add(key);
            } else {
                string multipleRootObjectKey = dsVi.GetMultipleRootObjectKeysFromDatatable();

                if (!string.IsNullOrEmpty(multipleRootObjectKey)) {
                    foreach (var item in multipleRootObjectKey.Split(new string[] {";"}, StringSplitOptions.RemoveEmptyEntries)) {
                        res.Add(item); 
                    }
                }            
            }
            return res;
        }
        /// <summary>
        /// The steps run in a fixed order. Host containers must exist before VMs are counted on
        /// them, and GetRoot runs last so the host walk sees the sources with no parent.
        /// </summary>
        public static SplittingTree CreateTree(DataSetVi dsVi)
        {
            string query = BuildConnectorsQuery();
            var connectors = dsVi.DataTableConnectors.Select(query);
            VIForest forest = null;
            // Without container connectors, the forest is just the report's root objects, each its
            // own source and drain.
            if (connectors.Length < 1)
            {
                var rootObjKeys = GetRootObjectKeys(dsVi);
                forest = VIForest.Create(rootObjKeys, dsVi);
            }
            else
            {
                forest = VIForest.Create(connectors);
            }
            HostsRetriever hostRetriever = new HostsRetriever();
            hostRetriever.Retrieve(forest);
            CalculateVMs(hostRetriever.HostContainers);
            CalculateVirtualDisks(forest.Datacenters);
            return new SplittingTree
            {
                HostGroups = hostRetriever.HostContainers,
                Datacenters = forest.Datacenters,
                Root = forest.GetRoot()
            };
        }

        /// <summary>
        /// The four container types whose pairings form the selected connector types.
        /// </summary>
        private static readonly VIObjectType[] ContainerTypes = new VIObjectType[] { VIObjectType.Folder, 
            VIObjectType.ResourcePool,
            VIObjectType.ComputeResource,
            VIObjectType.Datacenter,
        };
        #endregion
    }
}
