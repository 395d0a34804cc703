/*
 * Represents a disk partition on a Hyper-V host or storage and lazily finds its Win32 logical
 * disks. WMI access goes through the parent's invoker. The partition's key is built from the
 * parent host's key, or from the server name when there is no host. AddObjectWithProperties writes
 * each logical disk and links it to this partition, and to the host when the parent chain is
 * Storage then Host.
 */
using System;
using System.Management;
using System.Collections.Generic;

using BaseSet;
using Utilities;
using DataSets;

using Cyleno.Retriever.WMI;
using MelneRio.KeyGenerator;

namespace Cyleno.Retriever.HyperV.WMI.Inventory
{
    public class DiskPartition : PropertiesRetriever
    {
        /// <summary>
        /// Set after the first attempt even if it failed, so logical disks are looked up at most
        /// once.
        /// </summary>
        private bool _logicalDisksRetrieved; 
        private List<LogicalDisk> _logicalDisks = new List<LogicalDisk>();

        public DiskPartition(ManagementObject mo, PropertiesRetriever parent)
            : base(mo, parent)
        {
            _objectType = VIObjectType.HV_DiskPartition;
        }

        public override WMIInvoker Invoker
        {
            get
            {
                return Parent.Invoker;
            }
        }

        protected override String getKey()
        {
            // Falls back to ServerName when there is no parent Hyper-V host.
            return ObjectKeyGenerator.GenerateHVDiskPartitionKey(ParentHVHost != null ? ParentHVHost.Key : ServerName, Name);
        }


        public IEnumerable<LogicalDisk> LogicalDisks
        {
            get
            {
                if (!_logicalDisksRetrieved)
                {
                    retrieveLogicalDisks();
                }
                return _logicalDisks;
            }
        }

        private void retrieveLogicalDisks()
        {
            try
            {
                BaseLog.WriteInfo("Retrieving logical disk for partition {0}", Name);
                // On an exception partway through, the disks found so far stay in the list.
                foreach (ManagementObject obj in Helper.Cache.CacheGetRelated(Invoker, _mo, WmiCache.LookupType.M_class, "Win32_LogicalDisk", "Win32_LogicalDiskToPartition"))
                {
                    _logicalDisks.Add(new LogicalDisk(obj, this));
                }
                _logicalDisksRetrieved = true;
                BaseLog.WriteInfo("Retrieving logical disk for partition {0} was successful.", Name);
            }
            catch (Exception ex)
            {
                _logicalDisksRetrieved = true;
                WMIHelper.ProcessException(String.Format("Failed to retrieve logical disk for partition {0}", Name), ex);
            }
        }

        protected override void retrieve()
        {
            base.retrieve();
            _properties.Add(VIPropType.Name, _mo.GetStringValue("Name"));
            // Capacity is stored as the string form of Size.
            _properties.Add(VIPropType.VIPROP_CAPACITY, _mo.GetStringValue("Size"));
        }

        override public void AddObjectWithProperties(DataCreator creator)
        {
            base.AddObjectWithProperties(creator);
            if (LogicalDisks == null)
            {
                return;
            }
            foreach (LogicalDisk disk in LogicalDisks)
            {
                disk.AddObjectWithProperties(creator);
                creator.AddLinkProperty(Key, disk.Key, Type, disk.Type);
                // Links the disk straight to the host only when this partition sits under a
                // Storage whose parent is a Host.
                if (Parent != null && Parent is Storage && Parent.Parent != null && Parent.Parent is Host)
                {
                    Host host = (Host)Parent.Parent;
                    creator.AddLinkProperty(host.Key, disk.Key, host.Type, disk.Type);
                }
            }
        }
    }
}
