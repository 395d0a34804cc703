/*
 * Translates requested performance counter names into WMI property names and formatted-performance
 * WMI classes, then has WmiPerfManager read the values. A static map, filled once by
 * registerCounters, keys each counter by its category and its name. Each key holds a list of WMI
 * property and instance name pairs, and the first pair's property is the one a query asks for. The
 * constructor counts logical processors through the CIMv2 provider; that count later scales the
 * process class percentages. Load walks each category of a query, picks its class, translates its
 * counters through getCountersForQuery and stores the returned rows under the category in the
 * performance result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

using MelneRio.DataProvider.Api;
using MelneRio.DataLoader.WMI;


namespace MelneRio.DataLoader.Performance.WMI
{
   /// <summary>
   /// Responsible for getting performance counters' values for WMI counters providers
   /// </summary>
   internal class PerfWmiLoader : IPerfLoader
   {
      #region Private members

      // <<hardware obj ID:<WMI counter:WMI instance name>>>
      private static Dictionary<KeyValuePair<PerfCategoryInfo.PerfCategory, string>, List<KeyValuePair<string, string>>> m_CountesMap;

      /// <summary>
      /// Used both for the constructor's processor count and for every Load query; its
      /// IsWin2012R2OrHigher flag also chooses the storage device class in getClassFromCategory and
      /// which columns WmiPerfManager puts in a query.
      /// </summary>
      private IWmiDataProvider m_CIMV2Invoker;

      // Logical processors count
      private int m_CpuCount = 1;

      #endregion

      #region Static members

      /// <summary>
      /// The runtime runs a static constructor once, before the first use of the type, so every
      /// instance shares one m_CountesMap that is filled here and only read afterwards. The map
      /// must exist before registerCounters runs, since each registerCounter call looks keys up in
      /// it.
      /// </summary>
      static PerfWmiLoader()
      {
         m_CountesMap = new Dictionary<KeyValuePair<PerfCategoryInfo.PerfCategory, string>, List<KeyValuePair<string, string>>>();
         registerCounters();
      }

      #endregion

      /// <summary>
      /// A null logger is replaced by SilentLogger.Instance, so the Log calls in Load need no null
      /// check. The invoker is stored as given and is used at once for the processor query below.
      /// </summary>
      public PerfWmiLoader(IWmiDataProvider CIMV2Invoker, IBaseLogger i_Log)
      {
         this.Log = i_Log ?? SilentLogger.Instance;

         m_CIMV2Invoker = CIMV2Invoker;

         TimeSpan l_Timeout = TimeSpan.FromMinutes(5);

         // Each row of the processor class only increments the count; the row contents are never
         // read. The final count is passed to WmiPerfManager as the divisor for process
         // percentages.
         foreach (var l_Counter in m_CIMV2Invoker.Invoke(@"SELECT * FROM Win32_PerfFormattedData_PerfOS_Processor", l_Timeout))
         {
            ++m_CpuCount;
         }

         // The decrement takes off the extra 1 from the initial value and one more for the
         // "_Total" row the processor class returns beside each core. Example: 8 cores give 9
         // rows, the loop leaves 10, the decrement leaves 8. With no rows the result falls below 1
         // and is clamped to 1, so the later division by this count can never divide by zero.
         if ((m_CpuCount -= 2) <= 0)
         {
            m_CpuCount = 1;
         }
      }

      /// <summary>
      /// Set once in the constructor; Load writes to it only when reading a category fails.
      /// </summary>
      private IBaseLogger Log { get; set; }

      #region IPerfLoader Members

      /// <summary>
      /// Load performance counter's values
      /// </summary>
      public void Load(PerfQuery i_Query, PerfData i_Performance)
      {
         // The manager keeps no state between calls, so a fresh one per Load is enough; Load adds
         // at most one list of rows to i_Performance.Result for each category of the query.
         WmiPerfManager l_WmiPerfManager = new WmiPerfManager();

         foreach (KeyValuePair<PerfCategoryInfo.PerfCategory, CategoryInfo> l_Category in i_Query.Counters)
         {
            PerfCategoryInfo.PerfCategory l_PerfCategory = l_Category.Key;

            // getClassFromCategory throws ArgumentException for a category it does not map. That
            // happens outside the try below, so Load stops there, and the categories handled
            // before it stay in the result.
            string l_ClassFromCategory = this.getClassFromCategory(l_PerfCategory, this.m_CIMV2Invoker.IsWin2012R2OrHigher);

            // An empty class name, as for VmHeartbeat, means the category has no WMI source; it is
            // skipped and gets no entry in the result.
            if (string.IsNullOrEmpty(l_ClassFromCategory) == false)
            {
               List<PropData> l_Values = new List<PropData>();

               try
               {
                  // Counters with no registered property are dropped by getCountersForQuery; if
                  // none remain, GetFormattedPerfData returns without querying and an empty list
                  // is still stored for the category. Rows are appended to l_Values as they are
                  // read, so a failure part way through keeps the rows read before it.
                  l_WmiPerfManager.GetFormattedPerfData(
                     this.getCountersForQuery(l_PerfCategory, l_Category.Value.Counters.ToArray()),
                     this.m_CIMV2Invoker,
                     l_ClassFromCategory,
                     l_Category.Value.TotalOnly,
                     l_Values,
                     this.m_CpuCount);
               }
               catch (COMException l_Exception)
               {
                  // A COM failure is logged and rethrown, which ends the whole Load: this category
                  // gets no entry and later categories are not read.
                  this.Log.Error(l_Exception, "Failed to get formatted data from WMI perf manager.");

                  throw;
               }
               catch (Exception l_Exception)
               {
                  // Any other failure is only logged. The loop goes on, and the rows read so far,
                  // possibly none, are stored below.
                  this.Log.Error(l_Exception, "Failed to get formatted data from WMI perf manager.");
               }

               // Reached for each category with a non-empty class unless a COMException was
               // rethrown above.
               i_Performance.Result.Add(l_PerfCategory, l_Values);
            }
         }
      }

      /// <summary>
      /// Maps a WMI property name and an instance name back to a registered counter name within one
      /// category. It scans the map entries of the category whose first property equals i_Counter
      /// and, through the "*" fallback below, returns the counter name; when nothing matches it
      /// returns an empty string.
      /// </summary>
      public string GetCounter(PerfCategoryInfo.PerfCategory i_Category, string i_Counter, string i_InstanceName)
      {
         foreach (KeyValuePair<KeyValuePair<PerfCategoryInfo.PerfCategory, string>, List<KeyValuePair<string, string>>> l_CounterInfo in m_CountesMap)
         {
            if (l_CounterInfo.Key.Key == i_Category)
            {
               // Only the first pair of each list is compared, because registerCounter keeps the
               // property of the first registration of a key there.
               if (l_CounterInfo.Value[0].Key == i_Counter)
               {
                  // List.Find returns default(KeyValuePair) when nothing matches, and its Key is
                  // null, so the IsNullOrEmpty check below treats that as a miss.
                  KeyValuePair<string, string> l_CounterInstance = l_CounterInfo.Value.Find(delegate(KeyValuePair<string, string> existing)
                  {
                        return i_InstanceName == existing.Value;
                  });

                  if (string.IsNullOrEmpty(l_CounterInstance.Key) == true)
                  {
                     // A pair registered with the default "*" instance stands for any instance.
                     // Example: for the category GetCategory gives process.workingSet.average,
                     // i_Counter "WorkingSet" and instance "svchost" find no exact pair, then find
                     // the "*" pair and return "process.workingSet.average".
                     l_CounterInstance = l_CounterInfo.Value.Find(delegate(KeyValuePair<string, string> existing)
                     {
                        return existing.Value == @"*";
                     });

                     if (string.IsNullOrEmpty(l_CounterInstance.Key) == false)
                     {
                        // Returns the counter name half of the map key, not the property name.
                        return l_CounterInfo.Key.Value;
                     }
                  }
               }
            }
         }

         return string.Empty;
      }

      #endregion

      /// <summary>
      /// Translates each requested counter name through getCounterForQuery and keeps only the
      /// non-empty property names, in request order, so unregistered counters drop out of the WQL
      /// column list. Duplicates are kept: requesting both virtualStorageDevice.readIops.average
      /// and virtualStorageDevice.readCount.latest yields ReadCount twice.
      /// </summary>
      private string[] getCountersForQuery(PerfCategoryInfo.PerfCategory i_Category, string[] i_Counters)
      {
         List<string> l_Counters = new List<string>();

         foreach (string l_Counter in i_Counters)
         {
            string l_CounterForQuery = getCounterForQuery(i_Category, l_Counter);

            if (string.IsNullOrEmpty(l_CounterForQuery) == false)
            {
               l_Counters.Add(l_CounterForQuery);
            }
         }

         return l_Counters.ToArray();
      }

      /// <summary>
      /// Returns the WMI property for one counter name, or an empty string if that category and
      /// name were never registered. Example: virtualStorageDevice.readIops.average is rewritten to
      /// virtualStorageDevice.readCount.latest below, which registerCounters maps to ReadCount.
      /// </summary>
      private string getCounterForQuery(PerfCategoryInfo.PerfCategory i_Category, string i_Counter)
      {
         KeyValuePair<PerfCategoryInfo.PerfCategory, string> l_Key;

         switch (i_Counter)
         {
            // We are going to collect hyperVVirtualStorageDevice.errorCount.average
            // So actually we collect hyperVVirtualStorageDevice.errorCount.latest for different div names
            case @"virtualStorageDevice.errorCount.average":
            {
               l_Key = new KeyValuePair<PerfCategoryInfo.PerfCategory, string>(i_Category, @"virtualStorageDevice.errorCount.latest");

               break;
            }

            // We are going to collect hyperVVirtualStorageDevice.flushCount.average
            // So actually we collect hyperVVirtualStorageDevice.flushCount.latest for different div names
            case @"virtualStorageDevice.flushCount.average":
            {
               l_Key = new KeyValuePair<PerfCategoryInfo.PerfCategory, string>(i_Category, @"virtualStorageDevice.flushCount.latest");

               break;
            }

            // We are going to collect hyperVVirtualStorageDevice.readIops.average
            // So actually we collect hyperVVirtualStorageDevice.readCount.latest for different div names
            case @"virtualStorageDevice.readIops.average":
            {
               l_Key = new KeyValuePair<PerfCategoryInfo.PerfCategory, string>(i_Category, @"virtualStorageDevice.readCount.latest");

               break;
            }

            // We are going to collect hyperVVirtualStorageDevice.writeIops.average
            // So actually we collect hyperVVirtualStorageDevice.writeCount.latest for different div names
            case @"virtualStorageDevice.writeIops.average":
            {
               l_Key = new KeyValuePair<PerfCategoryInfo.PerfCategory, string>(i_Category, @"virtualStorageDevice.writeCount.latest");

               break;
            }

            default:
            {
               // Other names are looked up unchanged. The key's string part is compared by string
               // equality, which is ordinal and case-sensitive, so a request must use the exact
               // spelling registered.
               l_Key = new KeyValuePair<PerfCategoryInfo.PerfCategory, string>(i_Category, i_Counter);

               break;
            }
         }

         List<KeyValuePair<string, string>> l_CountersInfo;

         // A rewritten key keeps the caller's category, so the lookup succeeds only if GetCategory
         // gave the .latest counter that same category when it was registered.
         if (m_CountesMap.TryGetValue(l_Key, out l_CountersInfo) == false)
         {
            return String.Empty;
         }
         else
         {
            // The first pair's property is returned whatever its instance name, so a counter
            // registered for "_Total" is translated the same way as one registered for "*".
            return l_CountersInfo[0].Key;
         }
      }

      /// <summary>
      /// Adds a property and instance pair under the key made of GetCategory(i_Counter) and
      /// i_Counter, creating the list on first use. Registering the same counter again with the
      /// same instance does nothing, so the first property stays in force; a new instance name
      /// appends a pair after the first. The default "*" instance means any instance to GetCounter.
      /// </summary>
      private static void registerCounter(string i_Counter, string i_Prop, string i_InstanceName = @"*")
      {
         KeyValuePair<PerfCategoryInfo.PerfCategory, string> l_Key = new KeyValuePair<PerfCategoryInfo.PerfCategory, string>(PerfCategoryInfo.GetCategory(i_Counter), i_Counter);
         List<KeyValuePair<string, string>> l_CounterInfo;

         if (m_CountesMap.TryGetValue(l_Key, out l_CounterInfo) == false)
         {
            l_CounterInfo = new List<KeyValuePair<string, string>>();

            m_CountesMap.Add(l_Key, l_CounterInfo);
         }
         else
         {
            if (l_CounterInfo.FindIndex(delegate(KeyValuePair<string, string> existing) { return existing.Value == i_InstanceName; }) >= 0)
            {
               return;
            }
         }

         l_CounterInfo.Add(new KeyValuePair<string, string>(i_Prop, i_InstanceName));
      }

      /// <summary>
      /// Fills the map with every counter this loader can read. Order matters only within one key,
      /// where the first registration fixes the property. Counter names must match requested names
      /// exactly, and property names are placed verbatim into the WQL column list.
      /// </summary>
      private static void registerCounters()
      {
         //
         // hyperVHost* CIMv2 source counters and encapsulated VMScope objects.
         //

         // hyperVHostProcessorLoad.average
         // hyperVHostProcessorLoad.latest
         // Stats used only for cache.

         // mictrosoft.system.virtualmachine.system.processor.usagensec.average
         registerCounter("process.processorTimePct.average", "PercentProcessorTime");

         // microsoft.system.virtualmachine.system.memory.privatememorybytes.average
         registerCounter("process.workingSet.average", "WorkingSet");

         // microsoft.system.virtualmachine.system.thread.processid.latest (encapsulated inside VMScope* object)
         registerCounter("process.processId.latest", "IDProcess");

         // microsoft.system.virtualmachine.system.cpu.usagepcnt.average
         registerCounter("processorInformation.processorTimePct.average", "PercentProcessorTime");

         // hyperVHypervisorLogicalProcessorHost.* (encapsulated inside VMScope* object)
         registerCounter("hypervisorLogicalProcessor.guestRunTime.average", "PercentGuestRunTime");
         registerCounter("hypervisorLogicalProcessor.totalRunTime.average", "PercentTotalRunTime");
         registerCounter("hypervisorLogicalProcessor.idleTime.average", "PercentIdleTime");
         registerCounter("hypervisorLogicalProcessor.hypervisorRunTime.average", "PercentHypervisorRunTime");
         registerCounter("hypervisorLogicalProcessor.totalInterruptsPerSec.average", "TotalInterruptsPersec");

         // hyperVHypervisor.LogicalProcessors.average
         // hyperVHypervisor.Partitions.average
         // hyperVHypervisor.VirtualProcessors.average
         // hyperVHypervisor.TotalPages.average
         // The groups above are encapculated inside VMScope* object.
         registerCounter("hypervisor.logicalProcessor.latest", "LogicalProcessors");
         registerCounter("hypervisor.partitions.latest", "Partitions");
         registerCounter("hypervisor.virtualProcessors.latest", "VirtualProcessors");
         registerCounter("hypervisor.totalPages.latest", "TotalPages");

         // hyperVHypervisorRootVirtualProcessorHost* (encapsulated inside VMScope* object)
         registerCounter("hypervisorRootVirtualProcessor.guestRun.average", "PercentGuestRunTime");
         registerCounter("hypervisorRootVirtualProcessor.hypervisorRunTime.average", "PercentHypervisorRunTime");
         registerCounter("hypervisorRootVirtualProcessor.totalRunTime.average", "PercentTotalRunTime");

         // hyperVHypervisorRootPartitionHost* (encapsulated inside VMScope* object)
         registerCounter("hypervisorRootPartition.1GGPAPages.latest", "Value1GGPApages");
         registerCounter("hypervisorRootPartition.2MGPAPage.latest", "Value2MGPApages");
         registerCounter("hypervisorRootPartition.depositedPages.latest", "DepositedPages");

         // hyperVHypervisorDynamicMemoryBalancer.* (encapsulated inside VMScope* object)
         registerCounter("dynamicMemoryBalancer.addedMemory.average", "AddedMemory");
         registerCounter("dynamicMemoryBalancer.availableMemory.average", "AvailableMemory");
         registerCounter("dynamicMemoryBalancer.averagePressure.average", "AveragePressure");
         registerCounter("dynamicMemoryBalancer.memoryAddOperations.latest", "MemoryAddOperations");
         registerCounter("dynamicMemoryBalancer.memoryRemoveOperations.latest", "MemoryRemoveOperations");
         registerCounter("dynamicMemoryBalancer.removedMemory.average", "RemovedMemory");

         // hyperVHostMemory.AvailableMBytes.* (Encapsulated inside VMScope* object)
         registerCounter("memory.availableBytes.average", "AvailableBytes");
         registerCounter("memory.pagesPerSec.average", "PagesPersec");
         registerCounter("memory.committedBytes.average", "CommittedBytes");
         registerCounter("memory.pageFaultsPerSec.average", "PageFaultsPersec");
         registerCounter("memory.pageReadsPerSec.average", "PageReadsPersec");
         registerCounter("memory.pageWritesPerSec.average", "PageWritesPersec");
         registerCounter("memory.pagesInputPerSec.average", "PagesInputPersec");
         registerCounter("memory.pagesOutputPerSec.average", "PagesOutputPersec");

         // hyperVHostDiskMetrics.AvgQueueLen.* (encapsulated inside VMScope* object)
         registerCounter("physicalDisk.avgDiskQueueLength.average", "AvgDiskQueueLength");
         registerCounter("physicalDisk.ReadBytesPerSec.average", "DiskReadBytesPersec");
         registerCounter("physicalDisk.WriteBytesPerSec.average", "DiskWriteBytesPersec");
         registerCounter("physicalDisk.BytesPerSec.average", "DiskBytesPersec");
         registerCounter("physicalDisk.TransfersPerSec.average", "DiskTransfersPersec");
         registerCounter("physicalDisk.AvgDiskSecPerRead.average", "AvgDisksecPerRead");
         registerCounter("physicalDisk.AvgDiskSecPerWrite.average", "AvgDisksecPerWrite");
         registerCounter("physicalDisk.readsPerSec.average", "DiskReadsPersec");
         registerCounter("physicalDisk.writesPerSec.average", "DiskWritesPersec");

         // hyperVHostLogicalDisk* (we use PhysicalDisk group to emulate this stat - because free physical probably DELLs on agents do not have Logical Disk counters)
         registerCounter("logicalDisk.avgDiskQueueLength.average", "AvgDiskQueueLength");
         registerCounter("logicalDisk.avgDiskSecRead.average", "AvgDisksecPerRead");
         registerCounter("logicalDisk.avgDiskSecWrite.average", "AvgDisksecPerWrite");
         registerCounter("logicalDisk.readBytesPerSec.average", "DiskReadBytesPersec");
         registerCounter("logicalDisk.writeBytesPerSec.average", "DiskWriteBytesPersec");
         registerCounter("logicalDisk.bytesPerSec.average", "DiskBytesPersec");

         // hyperVHostNetworkMetrics.* Encapsulated inside VMScope* object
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

         // hyperVHostVSwitch.* Encapsulated inside VMScope* object
         registerCounter("virtualSwitch.bytesPerSec.average", "BytesPersec");
         registerCounter("virtualSwitch.packetsPerSec.average", "PacketsPersec");
         registerCounter("virtualSwitch.bytesReceivedPerSec.average", "BytesReceivedPersec");
         registerCounter("virtualSwitch.bytesSentPerSec.average", "BytesSentPersec");
         registerCounter("virtualSwitch.packetsReceivedPerSec.average", "PacketsReceivedPersec");
         registerCounter("virtualSwitch.packetsSentPerSec.average", "PacketsSentPersec");

         //
         // notInRootVM* and notInRootVMApplication* CIMv2 source counters.
         //

         // hyperVNotInRootVMProcessor (Encapsulated inside VMScope* object)
         registerCounter("hypervisorVirtualProcessor.guestRun.average", "PercentGuestRunTime");
         registerCounter("hypervisorVirtualProcessor.hypervisorRunTime.average", "PercentHypervisorRunTime");
         // The only registration here with an explicit instance, "_Total". GetCounter matches this
         // pair only for that instance name, while getCounterForQuery ignores instance names.
         registerCounter("hypervisorHostVirtualProcessor.totalRunTime.average", "PercentTotalRunTime", "_Total");
         registerCounter("hypervisorVirtualProcessor.totalRunTime.average", "PercentTotalRunTime");
         registerCounter("hypervisorVirtualProcessor.cpuWaitPerDispatch.average", "CPUWaitTimePerDispatch");

         // hyperVNotInRootVMProcessor (Encapsulated inside VMScope* object)
         registerCounter("hypervisorPartition.2MGPAPages.average", "Value2MGPApages");
         registerCounter("hypervisorPartition.depositedPages.average", "DepositedPages");
         registerCounter("hypervisorPartition.virtualProcessors.latest", "VirtualProcessors");

         // hyperVNotInRootVMVIDPartition* (Encapsulated inside VMScope* object)
         registerCounter("VMVidPartition.physicalPagesAllocated.latest", "PhysicalPagesAllocated");
         registerCounter("VMVidPartition.remotePhysicalPages.latest", "RemotePhysicalPages");

         // hyperVNotInRootVMDynamicMemoryBalancer* (Encapsulated inside VMScope* object)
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

         // hyperVNotInRootVMIDEControllerApplication* (Encapsulated inside VMScope* object)
         registerCounter("virtualIDEController.readBytesPerSec.average", "ReadBytesPersec");
         registerCounter("virtualIDEController.writeBytesPerSec.average", "WriteBytesPersec");
         registerCounter("virtualIDEController.readSectorsPerSec.average", "ReadSectorsPersec");
         registerCounter("virtualIDEController.writeSectorsPerSec.average", "WrittenSectorsPersec");

         // hyperVNotInRootVMStorageDevice* (Encapsulated inside VMScope* object)
         registerCounter("virtualStorageDevice.errorCount.latest", "ErrorCount");
         registerCounter("virtualStorageDevice.flushCount.latest", "FlushCount");
         registerCounter("virtualStorageDevice.readBytesPerSec.average", "ReadBytesPersec");
         registerCounter("virtualStorageDevice.writeBytesPerSec.average", "WriteBytesPersec");
         registerCounter("virtualStorageDevice.readCount.latest", "ReadCount");
         registerCounter("virtualStorageDevice.writeCount.latest", "WriteCount");

         // NORESULT hyperVVirtualStorageDevice* (Encapsulated inside VMScope* object)
         registerCounter("virtualStorageDevice.readIops.average", "");
         registerCounter("virtualStorageDevice.writeIops.average", "");

         // hyperVNotInRootVMEthernetPortApplication* (Encapsulated inside VMScope* object)
         registerCounter("legacyNetworkAdapter.bytesDropped.latest", "BytesDropped");
         registerCounter("legacyNetworkAdapter.bytesSentPerSec.average", "BytesSentPersec");
         registerCounter("legacyNetworkAdapter.bytesReceivedPerSec.average", "BytesReceivedPersec");

         // hyperVNotInRootVMNICPortApplication* (Encapsulated inside VMScope* object)
         registerCounter("virtualNetworkAdapter.bytesSentPerSec.average", "BytesSentPersec");
         registerCounter("virtualNetworkAdapter.bytesReceivedPerSec.average", "BytesReceivedPersec");
         registerCounter("virtualNetworkAdapter.packetsSentPerSec.average", "PacketsSentPersec");
         registerCounter("virtualNetworkAdapter.packetsReceivedPerSec.average", "PacketsReceivedPersec");

         //
         // hyperVClusterSharedVolumeManager and hyperVClusterSharedVolumeCache CIMv2 source counters.
         //

         // mictrosoft.hpm.system.volume.redirectbytes.read.latest
         // mictrosoft.hpm.system.volume.redirectbytes.write.latest
         // mictrosoft.hpm.system.volume.readbytespersec.average
         // mictrosoft.hpm.system.volume.writebytespersec.average
         // hyperVClusterCSVVolumeHost* (Encapsulated inside VMScope* object)
         registerCounter("csvVolumeManager.ioRedirectedReadBytesPerSec.average", "IOReadBytesPersecRedirected");
         registerCounter("csvVolumeManager.ioRedirectedWriteBytesPerSec.average", "IOWriteBytesPersecRedirected");
         registerCounter("csvVolumeManager.ioReadBytesPerSec.average", "IOReadBytesPersec");
         registerCounter("csvVolumeManager.ioWriteBytesPerSec.average", "IOWriteBytesPersec");

         // mictrosoft.hpm.system.volume.redirectios.read.latest
         // mictrosoft.hpm.system.volume.redirectios.write.latest
         // mictrosoft.hpm.system.volume.iops.read.latest
         // mictrosoft.hpm.system.volume.iops.write.latest
         // hyperVClusterCSVVolumeHost* (Encapsulated inside VMScope* object)
         registerCounter("csvVolumeManager.redirectedReadIops.average", "IOReadPersecRedirected");
         registerCounter("csvVolumeManager.redirectedWriteIops.average", "IOWritesPersecRedirected");
         registerCounter("csvVolumeManager.ioReadIops.average", "IOReadsPersec");
         registerCounter("csvVolumeManager.ioWriteIops.average", "IOWritesPersec");

         // hyperVClusterCSVCacheHost*
         registerCounter("csvCache.readBytesSec.average", "CacheIOReadBytesPersec");
         registerCounter("csvCache.readsSec.average", "CacheReadPerSec");

         // mictrosoft.hpm.system.FileSystem.iops.read.latest
         // mictrosoft.hpm.system.FileSystem.iops.write.latest
         // mictrosoft.hpm.system.filesystem.writebytespersec.average
         // mictrosoft.hpm.system.filesystem.readbytespersec.average
         // mictrosoft.hpm.system.filesystem.latency.read.average
         // mictrosoft.hpm.system.filesystem.latency.write.average
         // mictrosoft.hpm.system.filesystem.queuelength.read.average
         // mictrosoft.hpm.system.filesystem.queuelength.write.average
         // hyperVClusterCSVFsHost* (CSVFS without 'L', stats from lesser, FS-level, volume is the record base)
         registerCounter("csvFs.writesPerSec.average", "WritesPersec");
         registerCounter("csvFs.readsPerSec.average", "ReadsPersec");
         registerCounter("csvFs.readLatency.average", "ReadLatency");
         registerCounter("csvFs.writeLatency.average", "WriteLatency");
         registerCounter("csvFs.readQueueLength.average", "ReadQueueLength");
         registerCounter("csvFs.writeQueueLength.average", "WriteQueueLength");
         registerCounter("csvFs.ioReadBytesPerSec.average", "IOReadBytesPersec");
         registerCounter("csvFs.ioWriteBytesPerSec.average", "IOWriteBytesPersec");

         // hyperVClusterCSVFSHost* (CSVFS without 'L', stats from upper, 'L'-level, volume is the record base)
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
      /// Maps a category to the formatted-performance WMI class queried for it. An empty string
      /// marks a category with no WMI source, and any category not listed throws ArgumentException,
      /// which Load does not catch.
      /// </summary>
      private string getClassFromCategory(PerfCategoryInfo.PerfCategory i_Category, bool i_IsWin2012R2OrHigher)
      {
         switch (i_Category)
         {
            case PerfCategoryInfo.PerfCategory.HyperVHypervisorLogicalProcessor:
               return "Win32_PerfFormattedData_HvStats_HyperVHypervisorLogicalProcessor";

            case PerfCategoryInfo.PerfCategory.HyperVHypervisor:
               return @"Win32_PerfFormattedData_HvStats_HyperVHypervisor";

            case PerfCategoryInfo.PerfCategory.HyperVHypervisorRootVirtualProcessor:
               return @"Win32_PerfFormattedData_HvStats_HyperVHypervisorRootVirtualProcessor";

            case PerfCategoryInfo.PerfCategory.HyperVHypervisorRootPartition:
               return @"Win32_PerfFormattedData_HvStats_HyperVHypervisorRootPartition";

            case PerfCategoryInfo.PerfCategory.HyperVDynamicMemoryBalancer:
               return @"Win32_PerfFormattedData_BalancerStats_HyperVDynamicMemoryBalancer";

            case PerfCategoryInfo.PerfCategory.PhysicalMemory:
               return @"Win32_PerfFormattedData_PerfOS_Memory";

            case PerfCategoryInfo.PerfCategory.PhysicalDisk:
               return @"Win32_PerfFormattedData_PerfDisk_PhysicalDisk";

            case PerfCategoryInfo.PerfCategory.LogicalDisk:
               return @"Win32_PerfFormattedData_PerfDisk_LogicalDisk";

            case PerfCategoryInfo.PerfCategory.NetworkInterface:
               return @"Win32_PerfFormattedData_Tcpip_NetworkInterface";

            case PerfCategoryInfo.PerfCategory.HyperVVirtualSwitch:
               return @"Win32_PerfFormattedData_NvspSwitchStats_HyperVVirtualSwitch";

            case PerfCategoryInfo.PerfCategory.HyperVHypervisorVirtualProcessor:
               return @"Win32_PerfFormattedData_HvStats_HyperVHypervisorVirtualProcessor";

            case PerfCategoryInfo.PerfCategory.HyperVHypervisorPartition:
               return @"Win32_PerfFormattedData_HvStats_HyperVHypervisorPartition";

            case PerfCategoryInfo.PerfCategory.HyperVVMVidPartition:
               return @"Win32_PerfFormattedData_VidPerfProvider_HyperVVMVidPartition";

            case PerfCategoryInfo.PerfCategory.HyperVDynamicMemoryVM:
               return @"Win32_PerfFormattedData_BalancerStats_HyperVDynamicMemoryVM";

            case PerfCategoryInfo.PerfCategory.HyperVVirtualIDEController:
               return @"Win32_PerfFormattedData_IdePerfProvider_HyperVVirtualIDEController";

            case PerfCategoryInfo.PerfCategory.HyperVVirtualStorageDevice:
            {
               // Storage device counters come from a different provider class depending on the
               // invoker's IsWin2012R2OrHigher flag: StorageStats when it is false, Counters when
               // it is true.
               if (i_IsWin2012R2OrHigher == false)
               {
                  return @"Win32_PerfFormattedData_StorageStats_HyperVVirtualStorageDevice";
               }

               return "Win32_PerfFormattedData_Counters_HyperVVirtualStorageDevice";
            }

            case PerfCategoryInfo.PerfCategory.HyperVLegacyNetworkAdapter:
               return @"Win32_PerfFormattedData_EthernetPerfProvider_HyperVLegacyNetworkAdapter";

            case PerfCategoryInfo.PerfCategory.HyperVVirtualNetworkAdapter:
               return @"Win32_PerfFormattedData_NvspNicStats_HyperVVirtualNetworkAdapter";

            case PerfCategoryInfo.PerfCategory.ClusterSharedVolumes:
               return @"Win32_PerfFormattedData_CsvFilterPerfProvider_ClusterSharedVolumes";

            case PerfCategoryInfo.PerfCategory.ClusterCSVVolumeManager:
               return @"Win32_PerfFormattedData_CsvVolumePerfProvider_ClusterCSVVolumeManager";

            case PerfCategoryInfo.PerfCategory.CsvCache:
               return @"Win32_PerfFormattedData_CsvVolumePerfProvider_ClusterCSVVolumeCache";

            case PerfCategoryInfo.PerfCategory.CsvFileSystem:
               return @"Win32_PerfFormattedData_CsvFsPerfProvider_ClusterCSVFileSystem";

            // WmiPerfManager compares the class name to this exact string to divide the process
            // percentage properties by the processor count, so the two strings must stay equal.
            case PerfCategoryInfo.PerfCategory.Process:
               return @"Win32_PerfFormattedData_PerfProc_Process";

            // The same class whose rows the constructor counts to get the processor count.
            case PerfCategoryInfo.PerfCategory.ProcessorInformation:
               return @"Win32_PerfFormattedData_PerfOS_Processor";

            case PerfCategoryInfo.PerfCategory.VmHeartbeat:
               return string.Empty;

            default:
               throw new ArgumentException();
         }
      }
   }
}
