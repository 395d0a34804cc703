/*
 * Maps performance counter names to a category and works out the name and unique id under which
 * each counter instance is kept. GetCategory takes the text before the first dot of a counter name
 * and looks it up in a fixed, case-sensitive table. GetInstance then takes that category, the raw
 * instance name and the managed object the value was read from. Any category it does not settle
 * itself goes to the GetInstanceDel callback. GetCategory is therefore static, but resolving an
 * instance needs an object with that callback set.
 */
using System;
using System.Collections.Generic;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.StorageBackend.Hyperv;

namespace MelneRio.DataLoader.Performance
{
    public class PerfCategoryInfo
    {
        /// <summary>
        /// The members from the first to Process take the implicit values 0 to 24, and the
        /// provider-only block restarts at an explicit 25. A member inserted above that block would
        /// push Process to 25 and give two names one number.
        /// </summary>
        public enum PerfCategory
        {
            HyperVHypervisorLogicalProcessor, //instance: "LP 0"
            HyperVHypervisor, //instance: ""
            HyperVHypervisorRootVirtualProcessor, //instance: "Root VP 0"
            HyperVHypervisorRootPartition, //instance: ""
            HyperVDynamicMemoryBalancer,

            PhysicalMemory, //instance: ""

            PhysicalDisk,
            NetworkInterface,
            HyperVVirtualSwitch,
            HyperVHypervisorVirtualProcessor,
            HyperVHypervisorPartition,
            HyperVVMVidPartition,
            HyperVDynamicMemoryVM,
            HyperVVirtualIDEController,
            HyperVVirtualStorageDevice,
            HyperVLegacyNetworkAdapter,
            HyperVVirtualNetworkAdapter,
            LogicalDisk,
            ClusterSharedVolumes, //instance: ""
            ClusterCSVVolumeManager, //instanse: ""
            VmHeartbeat,
            CsvCache,
            CsvFileSystem,
            ProcessorInformation,
            Process,

            // Categories that only the Hyper-V provider (060) names; their numbers are not in the tree (the next free
            // ones), and no counter name maps to them yet.
            HvHyperVVirtualMachineHealthSummary = 25,
            HvHyperVVirtualMachineHealthDetail,
            HvHyperVVirtualMachineBusAdd,
            HvHyperVVirtualSwitchPort,
            HvHyperVVirtualNetworkAdapterCounters,
            HvCsvFilesystemCoordinator,
            HvCsvBlockCacheCoordinator,
            csvBlockRedirect,
            Cluster,
            IpV6,
        }

        private static Dictionary<string, PerfCategory> m_PerfCategory;

        static PerfCategoryInfo()
        {
            m_PerfCategory = new Dictionary<string, PerfCategory>();
        }

        /// <summary>
        /// Only the first dot counts: for "memory.availableMBytes" the prefix is "memory" and the
        /// result is PhysicalMemory. A name with no dot throws ArgumentException without a message,
        /// and a null name fails on IndexOf. A prefix outside the table, including one that differs
        /// only in case, throws ArgumentException naming the counter.
        /// </summary>
        public static PerfCategory GetCategory(string i_Counter)
        {
            int ind;
            if (-1 == (ind = i_Counter.IndexOf('.')))
                throw new ArgumentException();

            switch (i_Counter.Substring(0, ind))
            {
                case "hypervisorLogicalProcessor": return PerfCategory.HyperVHypervisorLogicalProcessor;
                case "hypervisor": return PerfCategory.HyperVHypervisor;
                case "hypervisorRootVirtualProcessor": return PerfCategory.HyperVHypervisorRootVirtualProcessor;
                case "hypervisorRootPartition": return PerfCategory.HyperVHypervisorRootPartition;
                case "dynamicMemoryBalancer": return PerfCategory.HyperVDynamicMemoryBalancer;

                case "memory": return PerfCategory.PhysicalMemory;
                case "physicalDisk": return PerfCategory.PhysicalDisk;
                case "networkInterface": return PerfCategory.NetworkInterface;
                case "virtualSwitch": return PerfCategory.HyperVVirtualSwitch;
                // Both prefixes resolve to the same category, so their counters are grouped
                // together.
                case "hypervisorVirtualProcessor":
                case "hypervisorHostVirtualProcessor": return PerfCategory.HyperVHypervisorVirtualProcessor;
                case "hypervisorPartition": return PerfCategory.HyperVHypervisorPartition;
                case "VMVidPartition": return PerfCategory.HyperVVMVidPartition;
                case "dynamicMemoryVM": return PerfCategory.HyperVDynamicMemoryVM;
                case "virtualIDEController": return PerfCategory.HyperVVirtualIDEController;
                case "virtualStorageDevice": return PerfCategory.HyperVVirtualStorageDevice;
                case "legacyNetworkAdapter": return PerfCategory.HyperVLegacyNetworkAdapter;
                case "virtualNetworkAdapter": return PerfCategory.HyperVVirtualNetworkAdapter;
                case "logicalDisk": return PerfCategory.LogicalDisk;
                case "csv": return PerfCategory.ClusterSharedVolumes;
                case "csvVolumeManager": return PerfCategory.ClusterCSVVolumeManager;
                case "csvCache": return PerfCategory.CsvCache;
                case "csvFs": return PerfCategory.CsvFileSystem;
                case "heartbeat": return PerfCategory.VmHeartbeat;
                case "processorInformation": return PerfCategory.ProcessorInformation;
                case "process": return PerfCategory.Process;
                default:
                    throw new ArgumentException("Unknown category for counter: " + i_Counter);
            }
        }

        /// <summary>
        /// Receives the raw instance name, not the derived id, and returns the name/id pair for
        /// categories that GetInstance leaves unresolved.
        /// </summary>
        public delegate KeyValuePair<string, string> GetInstanceDelegate(PerfCategory i_PerfCategory, string i_FullInstance, IMoRef i_Moref);
        public GetInstanceDelegate GetInstanceDel { get; set; }

        /// <summary>
        /// Gets perforamnce instance information -- its name and unqiue id
        /// </summary>
        /// <param name="i_PerfCategory"></param>
        /// <param name="i_FullInstance"></param>
        /// <param name="i_Moref"></param>
        /// <returns></returns>
        public KeyValuePair<string, string> GetInstance(PerfCategory i_PerfCategory, string i_FullInstance, IMoRef i_Moref)
        {
            // The category name is appended when the instance is "_Total" or empty, so totals and
            // single-instance counters get distinct ids per category. For example, "" under
            // HyperVHypervisor gives "_HyperVHypervisor", and "_Total" under NetworkInterface
            // gives "_Total_NetworkInterface". A null instance concatenates as empty and gives the
            // same result as "". Any other instance, such as "LP 0", is used unchanged.
            string id;
            if (i_FullInstance == "_Total" || string.IsNullOrEmpty(i_FullInstance))
                id = i_FullInstance + '_' + i_PerfCategory;
            else
                id = i_FullInstance;
            switch (i_PerfCategory)
            {
                case PerfCategory.HyperVDynamicMemoryBalancer:
                    return new KeyValuePair<string, string>(id, id);

                // These categories resolve to an empty name and id, whatever the instance.
                case PerfCategory.PhysicalMemory:
                case PerfCategory.HyperVDynamicMemoryVM:
                case PerfCategory.ClusterSharedVolumes:
                case PerfCategory.ClusterCSVVolumeManager:
                case PerfCategory.CsvCache:
                case PerfCategory.CsvFileSystem:
                    return new KeyValuePair<string, string>(string.Empty, string.Empty);

                // An instance read through an object of type "HvPhysicalDisk", and the total, get
                // an empty pair. Any other instance is returned as read, without the category
                // suffix, so an empty instance stays empty. i_Moref is dereferenced in this method
                // only in this case.
                case PerfCategory.PhysicalDisk:
                    if (i_Moref.Type == "HvPhysicalDisk")
                    {
                        return new KeyValuePair<string, string>(string.Empty, string.Empty);
                    }
                    else if (i_FullInstance == "_Total")
                    {
                        return new KeyValuePair<string, string>(string.Empty, string.Empty);
                    }
                    else
                    {
                        return new KeyValuePair<string, string>(i_FullInstance, i_FullInstance);
                    }

                // Here the total is dropped as an empty pair. Named instances, and an empty
                // instance (which becomes, for example, "_LogicalDisk"), use the id.
                case PerfCategory.HyperVHypervisorLogicalProcessor: //updating LP0, LP1
                case PerfCategory.LogicalDisk:
                case PerfCategory.ProcessorInformation:
                case PerfCategory.Process:
                    if (i_FullInstance == "_Total")
                        return new KeyValuePair<string, string>(string.Empty, string.Empty);
                    else
                        return new KeyValuePair<string, string>(id, id);

                // For these categories the total is kept, under its suffixed id.
                case PerfCategory.HyperVHypervisor:
                case PerfCategory.HyperVHypervisorRootVirtualProcessor:
                case PerfCategory.HyperVHypervisorRootPartition:
                case PerfCategory.NetworkInterface:
                case PerfCategory.HyperVVirtualSwitch:
                case PerfCategory.HyperVVMVidPartition:
                case PerfCategory.VmHeartbeat:
                    return new KeyValuePair<string, string>(id, id);
                // Only the total is settled here; named instances break out to the callback, as
                // does every category without a case.
                case PerfCategory.HyperVHypervisorVirtualProcessor:
                    if (i_FullInstance == "_Total")
                        return new KeyValuePair<string, string>(string.Empty, string.Empty);
                    break;
            }

            // Without a callback, unresolved categories yield an empty pair rather than an error.
            if (GetInstanceDel != null)
                return GetInstanceDel.Invoke(i_PerfCategory, i_FullInstance, i_Moref);
            else
                return new KeyValuePair<string, string>(string.Empty, string.Empty);
        }
    }
}
