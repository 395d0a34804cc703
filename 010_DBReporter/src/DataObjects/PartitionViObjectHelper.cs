using System;
using System.Collections.Generic;
using System.Linq;

namespace DBReporter.DataObjects
{
    /// <summary>
    /// Helper class for PartitionVIObject.
    /// </summary>
    public static class PartitionViObjectHelper
    {
        /// <summary>
        /// Flattens VI object tree to list of VI objects.
        /// </summary>
        /// <param name="tree">VI object tree to be flattened.</param>
        /// <param name="list">List of VI objects to be filled.</param>
        public static void FillPartitionVIObjectList(
            ICollection<PartitionVIObject> tree, ICollection<PartitionVIObject> list)
        {
            foreach (var obj in tree)
            {
                if (obj.ObjectType == DataSets.VIObjectType.VirtualMachine)
                {
                    // VMs can appear under several parents, so each is added once by ID and their
                    // children are never visited.
                    if (list.All(v => v.ObjectID != obj.ObjectID))
                    {
                        list.Add(obj);
                    }
                }
                else
                {
                    // Other types are not deduplicated, and their children are walked recursively.
                    list.Add(obj);
                    if (obj.ChildObjects.Count > 0)
                    {
                        FillPartitionVIObjectList(obj.ChildObjects, list);
                    }
                }
            }
        }

        /// <summary>
        /// Searches VI object by identifier in VI objects list.
        /// </summary>
        /// <param name="list">VI objects list to search in.</param>
        /// <param name="objectId">Object identifier to search.</param>
        /// <returns>VI object or null.</returns>
        public static PartitionVIObject FindPartitionVIObjectByIdInList(
            List<PartitionVIObject> list, int objectId)
        {
            return list.Find(item => item.ObjectID == objectId);
        }

        /// <summary>
        /// Searches VI object by identifier in VI objects tree.
        /// </summary>
        /// <param name="tree">VI objects tree to search in.</param>
        /// <param name="objectId">Object identifier to search.</param>
        /// <returns>VI object or null.</returns>
        public static PartitionVIObject FindPartitionVIObjectByIdInTree(
            ICollection<PartitionVIObject> tree, int objectId)
        {
            // Flattens the whole tree on every call, so repeated lookups cost a full walk each
            // time.
            var l = new List<PartitionVIObject>();
            FillPartitionVIObjectList(tree, l);
            return FindPartitionVIObjectByIdInList(l, objectId);
        }

        /// <summary>
        /// Searches partitioned objects which contains specified object.
        /// </summary>
        /// <param name="rootId">Object ID.</param>
        /// <param name="list">VI objects tree to search in.</param>        
        public static List<PartitionVIObject> GetPartitionedObjectListByVIObjectList(int? rootId, List<PartitionVIObject> list)
        {
            // We MUST filter objects of other than BV types, e.g. "placeholders".
            return list.FindAll(item => item.IsBusinessViewType && (rootId == null || (rootId != null && item.VIIdPath.Contains((int)rootId))));
        }
    }
}
