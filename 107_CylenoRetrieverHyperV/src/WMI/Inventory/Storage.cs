using System;
using System.Collections.Generic;
using System.Management;
using DataSets;
using Utilities;
using Cyleno.Retriever.WMI;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    /// <summary>
    /// A disk drive of a host (Win32_DiskDrive) with its partitions and their logical disks; the
    /// cluster's physical disk resources (ClusterStorage) build on it. It reads its WMI objects
    /// through its parent's namespace.
    /// </summary>
    public class Storage : PropertiesRetriever
    {
        private List<DiskPartition> _diskPartitions;
        private string _labels;

        public Storage(ManagementObject mo, PropertiesRetriever parent, bool isHyperVFree)
            : base(mo, parent)
        {
            _objectType = VIObjectType.HV_Storage;
            IsHyperVFree = isHyperVFree;
        }

        public bool IsHyperVFree { get; }

        /// <summary>
        /// Set by the host when the drive's signature belongs to a cluster physical disk resource.
        /// </summary>
        public bool IsFromCluster { get; set; }

        /// <summary>
        /// The cluster resource's IsClusterSharedVolume value for a drive of a cluster.
        /// </summary>
        public string MultipleHostAccess { get; set; }

        public override WMIInvoker Invoker
        {
            get { return Parent.Invoker; }
        }

        /// <summary>
        /// Null for a cluster's physical disk resource, whose partitions ClusterStorage keeps.
        /// </summary>
        public List<DiskPartition> DiskPartitions
        {
            get
            {
                if (_diskPartitions == null)
                    FillProperties();
                return _diskPartitions;
            }
        }

        /// <summary>
        /// The names of the drive's logical disks, e.g. "C:,D:"; empty for a drive without any.
        /// </summary>
        public string Labels
        {
            get
            {
                if (_labels == null)
                    FillProperties();
                return _labels;
            }
        }

        protected override string getKey()
        {
            return ObjectKeyGenerator.GenerateHVHostStorageKey(Parent.Key, _mo.GetStringValue("Index"), Labels);
        }

        protected override void retrieve()
        {
            base.retrieve();
            _diskPartitions = new List<DiskPartition>();
            _properties.Add(VIPropType.Name, _mo.GetValue("Caption"));
            _properties.Add(VIPropType.Model, _mo.GetValue("Model"));
            _properties.Add(VIPropType.DsCapacity, Convert.ToUInt64(_mo.GetValue("Size")));
            _properties.Add(VIPropType.IsClusterStorage, IsFromCluster);
            if (MultipleHostAccess != null)
                _properties.Add(VIPropType.OBJECTMULTIPLEHOSTACCESS, MultipleHostAccess);

            var labels = new List<string>();
            ulong freeSpace = 0;
            try
            {
                BaseLog.WriteInfo("Retrieving disk partitions for storage {0}", Name);
                foreach (ManagementObject partition in Helper.Cache.CacheGetRelated(Invoker, _mo, WmiCache.LookupType.M_class, "Win32_DiskPartition", "Win32_DiskDriveToDiskPartition"))
                {
                    var diskPartition = new DiskPartition(partition, this);
                    _diskPartitions.Add(diskPartition);
                    foreach (LogicalDisk logicalDisk in diskPartition.LogicalDisks)
                    {
                        labels.Add(logicalDisk.Name);
                        if (logicalDisk.Properties.TryGetValue(VIPropType.VirtualFreeDiskSpacePropType, out var free))
                            freeSpace += Convert.ToUInt64(free);
                    }
                }
            }
            catch (Exception e)
            {
                WMIHelper.ProcessException(string.Format("Failed to retrieve disk partitions for storage {0}", Name), e);
            }
            _labels = string.Join(",", labels);
            _properties.Add(VIPropType.DsFreeSpace, freeSpace);
        }

        public override void AddObjectWithProperties(DataCreator creator)
        {
            base.AddObjectWithProperties(creator);
            if (_diskPartitions == null)
                return;
            foreach (DiskPartition partition in _diskPartitions)
            {
                partition.AddObjectWithProperties(creator);
                creator.AddLinkProperty(Key, partition.Key, Type, partition.Type);
            }
        }
    }

    /// <summary>
    /// A storage controller of a host (Win32_SCSIController) that no disk drive uses, listed as a
    /// storage of its own; index counts the empty controllers of the host from 0.
    /// </summary>
    public class EmptyStorage : PropertiesRetriever
    {
        private readonly int _index;

        public EmptyStorage(ManagementObject scsiController, PropertiesRetriever host, int index)
            : base(scsiController, host)
        {
            _objectType = VIObjectType.HV_Storage;
            _index = index;
        }

        protected override string getKey()
        {
            return ObjectKeyGenerator.GenerateHVHostStorageKey(Parent.Key, _index.ToString(), Name);
        }

        protected override void retrieve()
        {
            base.retrieve();
            _properties.Add(VIPropType.Name, _mo.GetValue("Name"));
            _properties.Add(VIPropType.HV_StorageControllerName, _mo.GetValue("Name"));
        }
    }
}
