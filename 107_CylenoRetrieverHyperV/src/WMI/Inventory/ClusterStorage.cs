/*
 * Represents one "Physical Disk" cluster resource together with the partitions found on it.
 * retrieve records the name and the CSV flag, then walks resource to MSCluster_Disk to
 * MSCluster_DiskPartition on a pool thread. Each partition becomes a ClusterDiskPartition, and
 * their sizes are summed into the disk's capacity and free space. AddObjectWithProperties writes
 * the partitions and links each one both to this disk and to the parent cluster.
 */
using System;
using System.Management;
using System.Collections.Generic;
using System.Threading.Tasks;

using BaseSet;
using DataSets;
using Utilities;
using Utilities.Conversion;

using MelneRio.KeyGenerator;
using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    public class ClusterStorage : Storage
    {
        private List<ClusterDiskPartition> _logicalDisks;
        
        public bool IsShared
        {
            get
            {
                // Reads the IsClusterSharedVolume value stored by retrieve.
                return Convert.ToBoolean(Properties[VIPropType.VIPROP_ISSHARED]);
            }
        }

        protected override string getKey()
        {
            Cluster cluster = (Cluster)Parent;
            // The key is scoped to the cluster by its GUID, or by its name if there is no GUID,
            // plus this resource's name.
            return ObjectKeyGenerator.GenerateHVClusterStorageKey(String.IsNullOrEmpty(cluster.Guid) ? cluster.Name : cluster.Guid, base.Name);
        }

        public ClusterStorage(ManagementObject mo, PropertiesRetriever cluster) 
            :base(mo,cluster,false)
        {
            _objectType = VIObjectType.HV_ClusterDisk;
        }

        public List<ClusterDiskPartition> LogicalDisks
        {
            get
            {
                return _logicalDisks;
            }
        }

        private void retrieveDiskPartitions()
        {
            try
            {
                BaseLog.WriteInfo("Retrieving disk partitions for cluster disk {0}", Name);
                // Running totals; for example, partitions of 100 and 50 give a capacity of 150. On
                // a failure before the totals are added, neither total is recorded.
                UInt64 capacity = 0;
                UInt64 freeSpace = 0;

                _logicalDisks = new List<ClusterDiskPartition>();
                foreach (ManagementObject disk in Helper.Cache.CacheGetRelated(Invoker, _mo, WmiCache.LookupType.M_class, "MSCluster_Disk", "MSCluster_ResourceToDisk"))
                {
                    foreach (ManagementObject pMo in Helper.Cache.CacheGetRelated(Invoker, disk, WmiCache.LookupType.M_class, "MSCluster_DiskPartition", "MSCluster_DiskToDiskPartition"))
                    {
                        ClusterDiskPartition logicalDisk = new ClusterDiskPartition(pMo, this);
                        _logicalDisks.Add(logicalDisk);
                        // Reads each new partition's properties, so the partition's own retrieval
                        // has to succeed for its size to count.
                        capacity += Convert.ToUInt64(logicalDisk.Properties[VIPropType.VIPROP_CAPACITY]);
                        freeSpace += Convert.ToUInt64(logicalDisk.Properties[VIPropType.VIPROP_FREE_SPACE]);

                    }
                }
                _properties.Add(VIPropType.VIPROP_CAPACITY, capacity);
                _properties.Add(VIPropType.VIPROP_FREE_SPACE, freeSpace);
                BaseLog.WriteInfo("Retrieving disk partitions for cluster disk {0} was successful.", Name);
            }
            catch (Exception ex)
            {
                WMIHelper.ProcessException(String.Format("Failed to retrieve disk partitions for cluster disk {0}", Name), ex);
            }
        }

        protected override void retrieve()
        {
            if (_mo == null)
            {
                throw new Exception("ManagementObject is null");
            }
            _properties.Add(VIPropType.Name, _mo.GetValue("Name"));
            _properties.Add(VIPropType.VIPROP_ISSHARED, _mo.GetValue("IsClusterSharedVolume"));
            // Runs the partition walk on a pool thread and waits for it up to five minutes.
            // retrieve then returns whether or not the walk has finished.
            Task t = Task.Run(new Action(this.retrieveDiskPartitions));
            t.Wait(TimeSpan.FromMinutes(5));
        }

        public override void AddObjectWithProperties(DataCreator creator)
        {
            base.AddObjectWithProperties(creator);
            // A null list means the partition walk has not run yet.
            if (_logicalDisks == null)
            {
                return;
            }
            foreach (ClusterDiskPartition logicalDisk in _logicalDisks)
            {
                logicalDisk.AddObjectWithProperties(creator);
                creator.AddLinkProperty(Key, logicalDisk.Key, Type, logicalDisk.Type);
                if (Parent != null)
                {
                    creator.AddLinkProperty(Parent.Key, logicalDisk.Key, Parent.Type, logicalDisk.Type);
                }
            }
        }
    }
}
