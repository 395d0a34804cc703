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

        public ObjectContent[] Retrieve(CSoapConnection soapConn)
        {
            ObjectContent[] contents = soapConn.RetrieveCollectionTreeContent();
            if (_excludedKeys.Count == 0)
            {
                return contents;
            }

            var keyGenerator = new KeyGenerator { HostName = soapConn.Host };
            var parents = new Dictionary<string, string>();
            foreach (ObjectContent content in contents)
            {
                ManagedObjectReference parent = FindParent(content);
                if (parent != null)
                {
                    parents[content.obj.Value] = parent.Value;
                }
            }

            var result = new List<ObjectContent>();
            foreach (ObjectContent content in contents)
            {
                if (!IsExcluded(content.obj.Value, parents, keyGenerator))
                {
                    result.Add(content);
                }
                else if (soapConn.IsESX && content.obj.type == "HostSystem")
                {
                    throw new HostExcludedException(soapConn.Host + " is excluded from collection.");
                }
            }
            return result.ToArray();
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
