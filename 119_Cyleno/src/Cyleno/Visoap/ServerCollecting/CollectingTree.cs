using System;
using System.Collections.Generic;
using Evteto.Calderex.Vim;
using MelneRio.KeyGenerator;

namespace Cyleno.Visoap.ServerCollecting
{
    /// <summary>
    /// The host tree of a server (folders, datacenters, clusters, compute resources, hosts) less the
    /// nodes the user excluded. Excluded nodes are given by their tree keys (the key generator's
    /// default key of the object reference on this server); an excluded node takes its subtree with
    /// it.
    /// </summary>
    public class CollectingTree
    {
        /// <summary>
        /// The connected server is itself excluded: there is nothing to collect from it.
        /// </summary>
        public class HostExcludedException : Exception
        {
            public HostExcludedException(string message) : base(message) { }
        }

        private readonly HashSet<string> _excludedKeys;

        public CollectingTree(List<string> excludedObjects)
        {
            _excludedKeys = new HashSet<string>(excludedObjects ?? new List<string>());
        }

        /// <summary>
        /// The content of every tree node that is not excluded, each read with its node traversal
        /// (a folder alone; a datacenter with its VM, datastore and network folders; a cluster or
        /// compute resource with its resource pools and networks; a host with its VMs and
        /// datastores). An object reached from two nodes is kept once.
        /// </summary>
        public ObjectContent[] Retrieve(CSoapConnection soapConn)
        {
            ObjectContent[] tree = soapConn.RetrieveCollectionTreeContent();

            var keyGenerator = new KeyGenerator { HostName = soapConn.Host };
            var parents = new Dictionary<string, string>();
            foreach (ObjectContent content in tree)
            {
                ManagedObjectReference parent = FindParent(content);
                if (parent != null)
                {
                    parents[content.obj.Value] = parent.Value;
                }
            }

            var result = new List<ObjectContent>();
            var collected = new HashSet<string>();
            foreach (ObjectContent node in tree)
            {
                if (IsExcluded(node.obj.Value, parents, keyGenerator))
                {
                    if (soapConn.IsESX && node.obj.type == "HostSystem")
                    {
                        throw new HostExcludedException(soapConn.Host + " is excluded from collection.");
                    }
                    continue;
                }
                foreach (ObjectContent content in RetrieveNode(soapConn, node.obj))
                {
                    if (collected.Add(content.obj.type + ":" + content.obj.Value))
                    {
                        result.Add(content);
                    }
                }
            }
            return result.ToArray();
        }

        private static ObjectContent[] RetrieveNode(CSoapConnection soapConn, ManagedObjectReference node)
        {
            switch (node.type)
            {
                case "Folder":
                    return soapConn.RetrieveFolderNodeTraversal(node);
                case "Datacenter":
                    return soapConn.RetrieveDatacenterNodeTraversal(node);
                case "ClusterComputeResource":
                    return soapConn.RetrieveClusterComputeResourceNodeTraversal(node);
                case "ComputeResource":
                    return soapConn.RetrieveComputeResourceNodeTraversal(node);
                case "HostSystem":
                    return soapConn.RetrieveHostSystemTraversal(node);
                default:
                    return new ObjectContent[0];
            }
        }

        private bool IsExcluded(string moRefValue, Dictionary<string, string> parents, KeyGenerator keyGenerator)
        {
            // Walks up the parent chain; TryGetValue leaves null above the root.
            for (string value = moRefValue; value != null; parents.TryGetValue(value, out value))
            {
                if (_excludedKeys.Contains(keyGenerator.GenerateDefaultKey(value)))
                {
                    return true;
                }
            }
            return false;
        }

        private static ManagedObjectReference FindParent(ObjectContent content)
        {
            if (content.propSet != null)
            {
                foreach (DynamicProperty property in content.propSet)
                {
                    if (property.name == "parent")
                    {
                        return property.val as ManagedObjectReference;
                    }
                }
            }
            return null;
        }
    }
}
