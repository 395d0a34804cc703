/*
 * Reads formatted performance counters over WMI for each category in a query and stores, per
 * category, a list of per-instance values in the result. A static table built once maps each
 * (category, counter name) pair to the WMI property to read and the instance it was registered
 * for. For each category, getClassFromCategory picks the WMI class, getCountersForQuery turns
 * counter names into property names, and WmiPerfManager runs the query. The processor count is
 * fetched on first use and cached per loader because process CPU percentages are divided by it,
 * while GetCounter maps a property name back to a counter name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.DM.Requester;
using Cyleno.DM.Requester.Message;
using MelneRio.Collector.Foundation;
using MelneRio.Collector.Foundation.Connector;
using MelneRio.Metrics.Performance;

namespace MelneRio.Collector.Metrics.Performance.Loader
{
    /// <summary>
    /// Each instance holds its own invoker and CPU-count cache, while the counter table is static
    /// and shared by all instances.
    /// </summary>
    class PerfWmiLoader : IPerfLoader
    {
        /// <summary>
        /// Cached number of CPUs, where 0 means not fetched yet, so getCpuCount queries again until
        /// one query succeeds; a stored value is never below 1.
        /// </summary>
        private int m_CpuCount;
        /// <summary>
        /// Key is (category, counter name such as "memory.availableBytes.average"); value lists
        /// (WMI property, instance name) pairs in registration order, one per distinct instance
        /// name, with "*" meaning any instance. Only the static constructor writes to it, and every
        /// other member only reads it.
        /// </summary>
        private static Dictionary<KeyValuePair<PerfCategoryInfo.PerfCategory, string>, List<KeyValuePair<string, string>>> m_CountesMap;
        /// <summary>
        /// Target that receives both the processor-count query and every category query.
        /// </summary>
        private ITarget m_CIMV2Invoker;

        /// <summary>
        /// Runs once before the type is first used, so the table is complete before any instance
        /// reads it.
        /// </summary>
        static PerfWmiLoader()
        {
            m_CountesMap = new Dictionary<KeyValuePair<PerfCategoryInfo.PerfCategory, string>, List<KeyValuePair<string, string>>>();
            registerCounters();
        }

        /// <summary>
        /// Only stores the invoker; no query is sent until Load.
        /// </summary>
        public PerfWmiLoader(ITarget CIMV2Invoker, CancellationToken cancel)
        {
            m_CIMV2Invoker = CIMV2Invoker;
        }

        /// <summary>
        /// Counts the rows of the processor WMI class and caches the result, so later calls return
        /// at once without a query; cancel and cancelTimeout are passed to both the post and the
        /// enumeration.
        /// </summary>
        private async Task<int> getCpuCount(CancellationToken cancel, TimeSpan cancelTimeout)
        {
            // Zero can serve as the not-yet-fetched marker because a stored count is always raised
            // to at least 1.
            if (m_CpuCount != 0)
                return m_CpuCount;

            // The counter starts at 0 and is decremented after the loop, so the result is the
            // number of processor rows minus one. The processor class returns one row per CPU plus
            // "_Total", so 4 CPUs give 5 rows and a count of 4.
            int count = 0;

            // No filter and no property list are needed, since the loop only counts rows and reads
            // none of their values.
            var msg = Message.Factory
                    .Class("Win32_PerfFormattedData_PerfOS_Processor")
                    .Select()
                    .Create();

            // A throw from Post or the enumeration skips the caching below and leaves m_CpuCount
            // at 0.
            var response = await m_CIMV2Invoker.Post(msg, cancel);
            await foreach (var unit in response.Enumerate(cancel)
                                               .WithCancellationTimeout(cancelTimeout, cancel))
            {
                count++;
            }

            // A result of 0 or less, from zero rows or one row, is raised to 1 so the count can
            // always serve as a divisor: 0 rows give -1 and 1 row gives 0, and both become 1.
            if (--count <= 0)
            {
                count = 1;
            }

            // Stored only after the enumeration finishes, so a cancelled or failed enumeration
            // leaves the cache empty.
            m_CpuCount = count;
            return m_CpuCount;
        }

        /// <summary>
        /// Queries the requested categories one after another, awaiting each before the next, and
        /// adds one entry per queried category to i_Performance.Result. A category mapped to no
        /// class is skipped without an entry, while a category none of whose counters map to a
        /// property still gets an entry with an empty list.
        /// </summary>
        public async Task Load(PerfQuery i_Query, PerfData i_Performance, CancellationToken cancel, TimeSpan cancelTimeout)
        {
            // One manager serves every category of this call; it has no fields, so nothing carries
            // over between queries.
            WmiPerfManager perfManager = new WmiPerfManager();
            foreach (KeyValuePair<PerfCategoryInfo.PerfCategory, CategoryInfo> queryRow in i_Query.Counters)
            {
                PerfCategoryInfo.PerfCategory category = queryRow.Key;
                // Passing true selects the newer virtual storage device class. An unmapped
                // category throws ArgumentException here, outside the try below, which ends Load
                // and leaves later categories unqueried.
                string className = getClassFromCategory(category, true);
                // Only VmHeartbeat maps to an empty class name, so it never gets a result entry.
                if (string.IsNullOrEmpty(className))
                    continue;

                // WmiPerfManager fills this list row by row, so a failure mid-query leaves the
                // rows read so far, including a partly filled last row, in it.
                List<PropData> data = new List<PropData>();
                try
                {
                    // Fetched inside the try so that a failed CPU count is handled like a failed
                    // category query; because a failure caches nothing, the next category tries
                    // the count again.
                    int cpuCount = await getCpuCount(cancel, cancelTimeout);
                    // Counter names become WMI property names first; names without a property are
                    // dropped, and if none remain the manager returns without sending a query.
                    await perfManager.GetFormattedPerfData(getCountersForQuery(category, queryRow.Value.Counters.ToArray()),
                                                           m_CIMV2Invoker, className, queryRow.Value.TotalOnly, data,
                                                           cpuCount, cancel, cancelTimeout);
                }
                catch (COMException)
                {
                    // A COMException ends Load, and entries already added for earlier categories
                    // stay in i_Performance.Result.
                    throw;
                }
                catch (Exception)
                {
                }

                // Also reached after any other exception, which the empty handler absorbs, so the
                // category is still added with whatever rows were read.
                i_Performance.Result.Add(category, data);
            }
        }

        /// <summary>
        /// Maps a WMI property name back to the counter name registered for a category, returning
        /// an empty string when no entry qualifies.
        /// </summary>
        public string GetCounter(PerfCategoryInfo.PerfCategory i_Category, string i_Counter, string i_InstanceName)
        {
            // The table is scanned rather than looked up because its key holds the counter name,
            // which is the value being searched for; the first qualifying entry in enumeration
            // order is returned.
            foreach (var entry in m_CountesMap)
            {
                if (entry.Key.Key != i_Category)
                    continue;

                // Only the property of the first registration is compared; every list has at least
                // one element because registerCounter always adds a pair to a list it creates.
                if (entry.Value[0].Key != i_Counter)
                    continue;

                KeyValuePair<string, string> found = entry.Value.Find(existing => i_InstanceName == existing.Value);
                // List.Find returns a default pair with a null Key when nothing matches, so an
                // empty Key means no match, and entries registered with an empty property also
                // count as unmatched.
                if (string.IsNullOrEmpty(found.Key))
                {
                    // Falls back to the wildcard registration: for
                    // logicalDisk.avgDiskQueueLength.average, registered as ("AvgDiskQueueLength",
                    // "*"), i_Counter "AvgDiskQueueLength" with instance "C:" finds no exact pair,
                    // finds the "*" pair, and the counter name is returned.
                    found = entry.Value.Find(existing => existing.Value == "*");
                    if (!string.IsNullOrEmpty(found.Key))
                    {
                        return entry.Key.Value;
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Keeps input order and duplicates; unregistered names and names mapped to an empty
        /// property are dropped, so the result can be shorter than i_Counters or empty.
        /// </summary>
        private string[] getCountersForQuery(PerfCategoryInfo.PerfCategory i_Category, string[] i_Counters)
        {
            List<string> result = new List<string>();
            foreach (string counter in i_Counters)
            {
                string prop = getCounterForQuery(i_Category, counter);
                if (!string.IsNullOrEmpty(prop))
                {
                    result.Add(prop);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Maps one counter name to the WMI property of its first registration, ignoring the
        /// instance it was registered for. The key uses i_Category as given, so it matches only if
        /// that equals the category PerfCategoryInfo.GetCategory gave the name at registration.
        /// </summary>
        private string getCounterForQuery(PerfCategoryInfo.PerfCategory i_Category, string i_Counter)
        {
            string counter;
            // Only the .latest forms of these two storage counters are registered, so requests for
            // .average are redirected: virtualStorageDevice.errorCount.average becomes
            // virtualStorageDevice.errorCount.latest and resolves to ErrorCount.
            switch (i_Counter)
            {
                case "virtualStorageDevice.errorCount.average":
                    counter = "virtualStorageDevice.errorCount.latest";
                    break;
                case "virtualStorageDevice.flushCount.average":
                    counter = "virtualStorageDevice.flushCount.latest";
                    break;
                default:
                    counter = i_Counter;
                    break;
            }

            var key = new KeyValuePair<PerfCategoryInfo.PerfCategory, string>(i_Category, counter);
            List<KeyValuePair<string, string>> props;
            // An unregistered name yields an empty string, which getCountersForQuery drops.
            if (!m_CountesMap.TryGetValue(key, out props))
                return string.Empty;

            return props[0].Key;
        }

        /// <summary>
        /// Adds a (property, instance) pair under the key (category derived from the counter name,
        /// counter name). Registering an instance that is already in the list is ignored, so the
        /// first property for that instance wins, while a new instance name is appended after the
        /// existing ones.
        /// </summary>
        private static void registerCounter(string i_Counter, string i_Prop, string i_InstanceName = "*")
        {
            var key = new KeyValuePair<PerfCategoryInfo.PerfCategory, string>(PerfCategoryInfo.GetCategory(i_Counter), i_Counter);
            List<KeyValuePair<string, string>> props;
            if (!m_CountesMap.TryGetValue(key, out props))
            {
                props = new List<KeyValuePair<string, string>>();
                m_CountesMap.Add(key, props);
            }
            else if (props.FindIndex(existing => existing.Value == i_InstanceName) >= 0)
            {
                return;
            }

            props.Add(new KeyValuePair<string, string>(i_Prop, i_InstanceName));
        }

        /// <summary>
        /// Fixed table of every counter this loader can read. The same WMI property recurs across
        /// categories (PercentTotalRunTime, BytesSentPersec and others), which is why the key
        /// includes the category, and all but one entry use the default "*" instance.
        /// </summary>
        private static void registerCounters()
        {
            registerCounter("process.processorTimePct.average", "PercentProcessorTime");
            registerCounter("process.workingSet.average", "WorkingSet");
            registerCounter("process.processId.latest", "IDProcess");
            registerCounter("processorInformation.processorTimePct.average", "PercentProcessorTime");
            registerCounter("hypervisorLogicalProcessor.guestRunTime.average", "PercentGuestRunTime");
            registerCounter("hypervisorLogicalProcessor.totalRunTime.average", "PercentTotalRunTime");
            registerCounter("hypervisorLogicalProcessor.idleTime.average", "PercentIdleTime");
            registerCounter("hypervisorLogicalProcessor.hypervisorRunTime.average", "PercentHypervisorRunTime");
            registerCounter("hypervisorLogicalProcessor.totalInterruptsPerSec.average", "TotalInterruptsPersec");
            registerCounter("hypervisor.logicalProcessor.latest", "LogicalProcessors");
            registerCounter("hypervisor.partitions.latest", "Partitions");
            registerCounter("hypervisor.virtualProcessors.latest", "VirtualProcessors");
            registerCounter("hypervisor.totalPages.latest", "TotalPages");
            registerCounter("hypervisorRootVirtualProcessor.guestRun.average", "PercentGuestRunTime");
            registerCounter("hypervisorRootVirtualProcessor.hypervisorRunTime.average", "PercentHypervisorRunTime");
            registerCounter("hypervisorRootVirtualProcessor.totalRunTime.average", "PercentTotalRunTime");
            registerCounter("hypervisorRootPartition.1GGPAPages.latest", "Value1GGPApages");
            registerCounter("hypervisorRootPartition.2MGPAPage.latest", "Value2MGPApages");
            registerCounter("hypervisorRootPartition.depositedPages.latest", "DepositedPages");
            registerCounter("dynamicMemoryBalancer.addedMemory.average", "AddedMemory");
            registerCounter("dynamicMemoryBalancer.availableMemory.average", "AvailableMemory");
            registerCounter("dynamicMemoryBalancer.averagePressure.average", "AveragePressure");
            registerCounter("dynamicMemoryBalancer.memoryAddOperations.latest", "MemoryAddOperations");
            registerCounter("dynamicMemoryBalancer.memoryRemoveOperations.latest", "MemoryRemoveOperations");
            registerCounter("dynamicMemoryBalancer.removedMemory.average", "RemovedMemory");
            registerCounter("memory.availableBytes.average", "AvailableBytes");
            registerCounter("memory.pagesPerSec.average", "PagesPersec");
            registerCounter("memory.committedBytes.average", "CommittedBytes");
            registerCounter("memory.pageFaultsPerSec.average", "PageFaultsPersec");
            registerCounter("memory.pageReadsPerSec.average", "PageReadsPersec");
            registerCounter("memory.pageWritesPerSec.average", "PageWritesPersec");
            registerCounter("memory.pagesInputPerSec.average", "PagesInputPersec");
            registerCounter("memory.pagesOutputPerSec.average", "PagesOutputPersec");
            registerCounter("physicalDisk.avgDiskQueueLength.average", "AvgDiskQueueLength");
            registerCounter("physicalDisk.ReadBytesPerSec.average", "DiskReadBytesPersec");
            registerCounter("physicalDisk.WriteBytesPerSec.average", "DiskWriteBytesPersec");
            registerCounter("physicalDisk.BytesPerSec.average", "DiskBytesPersec");
            registerCounter("physicalDisk.TransfersPerSec.average", "DiskTransfersPersec");
            registerCounter("physicalDisk.AvgDiskSecPerRead.average", "AvgDisksecPerRead");
            registerCounter("physicalDisk.AvgDiskSecPerWrite.average", "AvgDisksecPerWrite");
            registerCounter("physicalDisk.readsPerSec.average", "DiskReadsPersec");
            registerCounter("physicalDisk.writesPerSec.average", "DiskWritesPersec");
            registerCounter("logicalDisk.avgDiskQueueLength.average", "AvgDiskQueueLength");
            registerCounter("logicalDisk.avgDiskSecRead.average", "AvgDisksecPerRead");
            registerCounter("logicalDisk.avgDiskSecWrite.average", "AvgDisksecPerWrite");
            registerCounter("logicalDisk.readBytesPerSec.average", "DiskReadBytesPersec");
            registerCounter("logicalDisk.writeBytesPerSec.average", "DiskWriteBytesPersec");
            registerCounter("logicalDisk.bytesPerSec.average", "DiskBytesPersec");
            registerCounter("networkInterface.outputQueueLength.latest", "OutputQueueLength");
            registerCounter("networkInterface.bytesTotalPerSec.average", "BytesTotalPersec");
            registerCounter("networkInterface.offloadedConnections.latest", "OffloadedConnections");
            registerCounter("networkInterface.packetsPerSec.average", "PacketsPersec");
            registerCounter("networkInterface.packetsOutboundErrors.latest", "PacketsOutboundErrors");
            registerCounter("networkInterface.packetsReceivedErrors.latest", "PacketsReceivedErrors");
            registerCounter("networkInterface.bytesSentPerSec.average", "BytesSentPersec");
            registerCounter("networkInterface.bytesReceivedPerSec.average", "BytesReceivedPersec");
            registerCounter("networkInterface.packetsSentPerSec.average", "PacketsSentPersec");
            registerCounter("networkInterface.packetsReceivedPerSec.average", "PacketsReceivedPersec");
            registerCounter("virtualSwitch.bytesPerSec.average", "BytesPersec");
            registerCounter("virtualSwitch.packetsPerSec.average", "PacketsPersec");
            registerCounter("virtualSwitch.bytesReceivedPerSec.average", "BytesReceivedPersec");
            registerCounter("virtualSwitch.bytesSentPerSec.average", "BytesSentPersec");
            registerCounter("virtualSwitch.packetsReceivedPerSec.average", "PacketsReceivedPersec");
            registerCounter("virtualSwitch.packetsSentPerSec.average", "PacketsSentPersec");
            registerCounter("hypervisorVirtualProcessor.guestRun.average", "PercentGuestRunTime");
            registerCounter("hypervisorVirtualProcessor.hypervisorRunTime.average", "PercentHypervisorRunTime");
            // Registered for the "_Total" instance only, unlike every other entry here.
            registerCounter("hypervisorHostVirtualProcessor.totalRunTime.average", "PercentTotalRunTime", "_Total");
            registerCounter("hypervisorVirtualProcessor.totalRunTime.average", "PercentTotalRunTime");
            registerCounter("hypervisorVirtualProcessor.cpuWaitPerDispatch.average", "CPUWaitTimePerDispatch");
            registerCounter("hypervisorPartition.2MGPAPages.average", "Value2MGPApages");
            registerCounter("hypervisorPartition.depositedPages.average", "DepositedPages");
            registerCounter("hypervisorPartition.virtualProcessors.latest", "VirtualProcessors");
            registerCounter("VMVidPartition.physicalPagesAllocated.latest", "PhysicalPagesAllocated");
            registerCounter("VMVidPartition.remotePhysicalPages.latest", "RemotePhysicalPages");
            registerCounter("dynamicMemoryVM.addedMemory.average", "AddedMemory");
            registerCounter("dynamicMemoryVM.averagePressure.latest", "AveragePressure");
            registerCounter("dynamicMemoryVM.currentPressure.average", "CurrentPressure");
            registerCounter("dynamicMemoryVM.guestVisiblePhysicalMemory.average", "GuestVisiblePhysicalMemory");
            registerCounter("dynamicMemoryVM.maximumPressure.latest", "MaximumPressure");
            registerCounter("dynamicMemoryVM.memoryAddOperations.latest", "MemoryAddOperations");
            registerCounter("dynamicMemoryVM.memoryRemoveOperations.latest", "MemoryRemoveOperations");
            registerCounter("dynamicMemoryVM.minimumPressure.latest", "MinimumPressure");
            registerCounter("dynamicMemoryVM.physicalMemory.average", "PhysicalMemory");
            registerCounter("dynamicMemoryVM.removedMemory.average", "RemovedMemory");
            registerCounter("virtualIDEController.readBytesPerSec.average", "ReadBytesPersec");
            registerCounter("virtualIDEController.writeBytesPerSec.average", "WriteBytesPersec");
            registerCounter("virtualIDEController.readSectorsPerSec.average", "ReadSectorsPersec");
            registerCounter("virtualIDEController.writeSectorsPerSec.average", "WrittenSectorsPersec");
            // These two are the targets of the .average redirect in getCounterForQuery.
            registerCounter("virtualStorageDevice.errorCount.latest", "ErrorCount");
            registerCounter("virtualStorageDevice.flushCount.latest", "FlushCount");
            registerCounter("virtualStorageDevice.readBytesPerSec.average", "ReadBytesPersec");
            registerCounter("virtualStorageDevice.writeBytesPerSec.average", "WriteBytesPersec");
            registerCounter("virtualStorageDevice.readCount.latest", "ReadCount");
            registerCounter("virtualStorageDevice.writeCount.latest", "WriteCount");
            // An empty property makes getCounterForQuery return an empty string, so these two
            // counters are dropped from every query.
            registerCounter("virtualStorageDevice.readIops.average", "");
            registerCounter("virtualStorageDevice.writeIops.average", "");
            registerCounter("legacyNetworkAdapter.bytesDropped.latest", "BytesDropped");
            registerCounter("legacyNetworkAdapter.bytesSentPerSec.average", "BytesSentPersec");
            registerCounter("legacyNetworkAdapter.bytesReceivedPerSec.average", "BytesReceivedPersec");
            registerCounter("virtualNetworkAdapter.bytesSentPerSec.average", "BytesSentPersec");
            registerCounter("virtualNetworkAdapter.bytesReceivedPerSec.average", "BytesReceivedPersec");
            registerCounter("virtualNetworkAdapter.packetsSentPerSec.average", "PacketsSentPersec");
            registerCounter("virtualNetworkAdapter.packetsReceivedPerSec.average", "PacketsReceivedPersec");
            registerCounter("csvVolumeManager.ioRedirectedReadBytesPerSec.average", "IOReadBytesPersecRedirected");
            registerCounter("csvVolumeManager.ioRedirectedWriteBytesPerSec.average", "IOWriteBytesPersecRedirected");
            registerCounter("csvVolumeManager.ioReadBytesPerSec.average", "IOReadBytesPersec");
            registerCounter("csvVolumeManager.ioWriteBytesPerSec.average", "IOWriteBytesPersec");
            registerCounter("csvVolumeManager.redirectedReadIops.average", "IOReadPersecRedirected");
            registerCounter("csvVolumeManager.redirectedWriteIops.average", "IOWritesPersecRedirected");
            registerCounter("csvVolumeManager.ioReadIops.average", "IOReadsPersec");
            registerCounter("csvVolumeManager.ioWriteIops.average", "IOWritesPersec");
            registerCounter("csvCache.readBytesSec.average", "CacheIOReadBytesPersec");
            registerCounter("csvCache.readsSec.average", "CacheReadPerSec");
            registerCounter("csvFs.writesPerSec.average", "WritesPersec");
            registerCounter("csvFs.readsPerSec.average", "ReadsPersec");
            registerCounter("csvFs.readLatency.average", "ReadLatency");
            registerCounter("csvFs.writeLatency.average", "WriteLatency");
            registerCounter("csvFs.readQueueLength.average", "ReadQueueLength");
            registerCounter("csvFs.writeQueueLength.average", "WriteQueueLength");
            registerCounter("csvFs.ioReadBytesPerSec.average", "IOReadBytesPersec");
            registerCounter("csvFs.ioWriteBytesPerSec.average", "IOWriteBytesPersec");
            registerCounter("csvFs.redirectedReadBytesPerSec.average", "RedirectedReadBytesPersec");
            registerCounter("csvFs.redirectedWriteBytesPerSec.average", "RedirectedWriteBytesPersec");
            registerCounter("csvFs.redirectedWriteLatency.average", "RedirectedWriteLatency");
            registerCounter("csvFs.redirectedReadLatency.average", "RedirectedReadLatency");
            registerCounter("csvFs.ioWriteLatency.average", "IOWriteLatency");
            registerCounter("csvFs.ioReadLatency.average", "IOReadLatency");
            registerCounter("csvFs.ioWritesPerSec.average", "IOWritesPersec");
            registerCounter("csvFs.ioReadsPerSec.average", "IOReadsPersec");
            registerCounter("csvFs.redirectedWritesPerSec.average", "RedirectedWritesPersec");
            registerCounter("csvFs.redirectedReadsPerSec.average", "RedirectedReadsPersec");
        }

        /// <summary>
        /// Maps a category to the WMI class to query. VmHeartbeat yields an empty name, which Load
        /// treats as skip, and any category not listed throws ArgumentException.
        /// </summary>
        private string getClassFromCategory(PerfCategoryInfo.PerfCategory i_Category, bool i_IsWin2012R2OrHigher)
        {
            switch (i_Category)
            {
                case PerfCategoryInfo.PerfCategory.HyperVHypervisorLogicalProcessor:
                    return "Win32_PerfFormattedData_HvStats_HyperVHypervisorLogicalProcessor";
                case PerfCategoryInfo.PerfCategory.HyperVHypervisor:
                    return "Win32_PerfFormattedData_HvStats_HyperVHypervisor";
                case PerfCategoryInfo.PerfCategory.HyperVHypervisorRootVirtualProcessor:
                    return "Win32_PerfFormattedData_HvStats_HyperVHypervisorRootVirtualProcessor";
                case PerfCategoryInfo.PerfCategory.HyperVHypervisorRootPartition:
                    return "Win32_PerfFormattedData_HvStats_HyperVHypervisorRootPartition";
                case PerfCategoryInfo.PerfCategory.HyperVDynamicMemoryBalancer:
                    return "Win32_PerfFormattedData_BalancerStats_HyperVDynamicMemoryBalancer";
                case PerfCategoryInfo.PerfCategory.PhysicalMemory:
                    return "Win32_PerfFormattedData_PerfOS_Memory";
                case PerfCategoryInfo.PerfCategory.PhysicalDisk:
                    return "Win32_PerfFormattedData_PerfDisk_PhysicalDisk";
                case PerfCategoryInfo.PerfCategory.LogicalDisk:
                    return "Win32_PerfFormattedData_PerfDisk_LogicalDisk";
                case PerfCategoryInfo.PerfCategory.NetworkInterface:
                    return "Win32_PerfFormattedData_Tcpip_NetworkInterface";
                case PerfCategoryInfo.PerfCategory.HyperVVirtualSwitch:
                    return "Win32_PerfFormattedData_NvspSwitchStats_HyperVVirtualSwitch";
                case PerfCategoryInfo.PerfCategory.HyperVHypervisorVirtualProcessor:
                    return "Win32_PerfFormattedData_HvStats_HyperVHypervisorVirtualProcessor";
                case PerfCategoryInfo.PerfCategory.HyperVHypervisorPartition:
                    return "Win32_PerfFormattedData_HvStats_HyperVHypervisorPartition";
                case PerfCategoryInfo.PerfCategory.HyperVVMVidPartition:
                    return "Win32_PerfFormattedData_VidPerfProvider_HyperVVMVidPartition";
                case PerfCategoryInfo.PerfCategory.HyperVDynamicMemoryVM:
                    return "Win32_PerfFormattedData_BalancerStats_HyperVDynamicMemoryVM";
                case PerfCategoryInfo.PerfCategory.HyperVVirtualIDEController:
                    return "Win32_PerfFormattedData_IdePerfProvider_HyperVVirtualIDEController";
                case PerfCategoryInfo.PerfCategory.HyperVVirtualStorageDevice:
                    // The flag picks between two class names for this category only; Load always
                    // passes true, so the Counters class is queried.
                    return i_IsWin2012R2OrHigher
                        ? "Win32_PerfFormattedData_Counters_HyperVVirtualStorageDevice"
                        : "Win32_PerfFormattedData_StorageStats_HyperVVirtualStorageDevice";
                case PerfCategoryInfo.PerfCategory.HyperVLegacyNetworkAdapter:
                    return "Win32_PerfFormattedData_EthernetPerfProvider_HyperVLegacyNetworkAdapter";
                case PerfCategoryInfo.PerfCategory.HyperVVirtualNetworkAdapter:
                    return "Win32_PerfFormattedData_NvspNicStats_HyperVVirtualNetworkAdapter";
                case PerfCategoryInfo.PerfCategory.ClusterSharedVolumes:
                    return "Win32_PerfFormattedData_CsvFilterPerfProvider_ClusterSharedVolumes";
                case PerfCategoryInfo.PerfCategory.ClusterCSVVolumeManager:
                    return "Win32_PerfFormattedData_CsvVolumePerfProvider_ClusterCSVVolumeManager";
                case PerfCategoryInfo.PerfCategory.CsvCache:
                    return "Win32_PerfFormattedData_CsvVolumePerfProvider_ClusterCSVVolumeCache";
                case PerfCategoryInfo.PerfCategory.CsvFileSystem:
                    return "Win32_PerfFormattedData_CsvFsPerfProvider_ClusterCSVFileSystem";
                case PerfCategoryInfo.PerfCategory.Process:
                    return "Win32_PerfFormattedData_PerfProc_Process";
                case PerfCategoryInfo.PerfCategory.ProcessorInformation:
                    // This is the same class whose rows getCpuCount counts.
                    return "Win32_PerfFormattedData_PerfOS_Processor";
                case PerfCategoryInfo.PerfCategory.VmHeartbeat:
                    return string.Empty;
                default:
                    throw new ArgumentException();
            }
        }
    }
}
