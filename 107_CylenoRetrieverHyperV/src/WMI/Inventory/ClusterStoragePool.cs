/*
 * Wraps a cluster storage pool WMI object. It records the caption, health status, total capacity
 * and free space, and copies the node names from ConnectedNodes. Its key is scoped to the parent
 * Cluster's GUID, or to the cluster name if there is no GUID.
 */
using System;
using System.Management;
using System.Collections.Generic;

using BaseSet;
using DataSets;

using MelneRio.KeyGenerator;

using Utilities;
using System.Collections.Concurrent;
using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    public class ClusterStoragePool : PropertiesRetriever
    {
        private List<string> _connectedNodes;
        public ClusterStoragePool(ManagementObject mo, Cluster cluster) 
            : base(mo,cluster)
        {
        }

        protected override string getKey()
        {
            Cluster cluster = (Cluster)Parent;
            return ObjectKeyGenerator.GenerateHVClusterStoragePoolKey(String.IsNullOrEmpty(cluster.Guid) ? cluster.Name : cluster.Guid, base.Name);
        }

        protected override void retrieve()
        {
            base.retrieve();
            _properties.Add(VIPropType.Name, _mo.GetStringValue("Caption"));
            _properties.Add(VIPropType.VIPROP_POOL_HEALTH_STATUS, _mo.GetStringValue("HealthStatus"));
            UInt64 totalSize = Convert.ToUInt64(_mo.GetValue("TotalSize"));
            UInt64 usage = Convert.ToUInt64(_mo.GetValue("Usage"));
            _properties.Add(VIPropType.VIPROP_TOTAL_CAPACITY, totalSize);
            // Free space is TotalSize minus Usage; for example, 1000 and 400 give 600.
            _properties.Add(VIPropType.VIPROP_FREE_SPACE, totalSize-usage);
            _connectedNodes = new List<string>();
            // When ConnectedNodes is null, the node list stays empty.
            if (_mo.GetValue("ConnectedNodes") != null)
            {
                foreach (string connectedNode in (string[])_mo.GetValue("ConnectedNodes"))
                {
                    _connectedNodes.Add(connectedNode);
                }
            }
        }
    }
}
