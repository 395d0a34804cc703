/*
 * Collects Windows performance counters through an IRpm and regroups them as one PropData per
 * category instance, holding counter name and value pairs. A static constructor fills two shared
 * tables once: monitor type name to category, and (category, counter display name) to internal
 * counter ids with their instance patterns. Load starts one monitor per queried category with
 * every counter registered for it, then polls all monitors synchronously. Each monitor's instances
 * and counters pass through counter2Prop, which keeps only values the query asks for, using
 * GetCounter and isCounterValid. m_Query and m_Performance must be set before any counter2Prop
 * call, since both are read there.
 */
namespace MelneRio.DataLoader.Performance.RPM
{
	using System;
	using System.Collections.Generic;
	using RemotePerformanceMonitor;
	using MelneRio.DataProvider.Api;

	internal class PerfRpmLoader : IPerfLoader
	{
		/// <summary>
		/// Maps each monitor type name to its category. It is shared by every loader instance and
		/// by the derived WMI loader, and is filled once by the static constructor.
		/// </summary>
		protected static Dictionary<string, PerfCategoryInfo.PerfCategory> m_RpmTypeToCategory = new Dictionary<string, PerfCategoryInfo.PerfCategory>();
		/// <summary>
		/// Keyed by (category, counter display name as the monitor reports it). Each value lists
		/// (internal counter id, instance pattern) pairs, where the pattern is "*" for any instance
		/// or an exact name such as "_Total".
		/// </summary>
		protected static Dictionary<KeyValuePair<PerfCategoryInfo.PerfCategory, string>, List<KeyValuePair<string, string>>> m_CountesMap = new Dictionary<KeyValuePair<PerfCategoryInfo.PerfCategory, string>, List<KeyValuePair<string, string>>>();
		/// <summary>
		/// Used only by the base Load.
		/// </summary>
		private IRpm m_Rpm;
		/// <summary>
		/// PerfData for this loader will be full when Load() method was finished
		/// </summary>
		protected PerfData m_Performance;
		/// <summary>
		/// Query that this loader was executed by
		/// </summary>
		protected PerfQuery m_Query;

		/// <summary>
		/// Runs once before the type is first used, so both tables are complete before any instance
		/// exists. initCategoryInfo cannot run a second time, because Dictionary.Add in
		/// registerCategories throws on the repeated keys.
		/// </summary>
		static PerfRpmLoader()
		{
			initCategoryInfo();
		}

		public PerfRpmLoader(IRpm i_Rpm, IBaseLogger i_Log)
		{
			m_Rpm = i_Rpm;
			// A null logger is replaced by SilentLogger.Instance so Log is never null.
			Log = i_Log ?? SilentLogger.Instance;
		}

		private IBaseLogger Log { get; set; }

		/// <summary>
		/// For every category from incoming query will create
		/// associated RPM monitror, that implements capability to collect performance
		/// from counters of this category
		/// </summary>
		/// <param name="i_Query"></param>
		/// <param name="i_Performance"></param>
		public virtual void Load(PerfQuery i_Query, PerfData i_Performance)
		{
			m_Query = i_Query;
			m_Performance = i_Performance;
			// Only categories present in the query get a monitor. Individual counters are filtered
			// later, value by value, in isCounterValid.
			foreach (KeyValuePair<PerfCategoryInfo.PerfCategory, CategoryInfo> categoryPair in i_Query.Counters)
			{
				PerfCategoryInfo.PerfCategory category = categoryPair.Key;
				// Throws ArgumentException, outside the try below, for a category with no entry in
				// the type table. VmHeartbeat maps to an empty name and is skipped by the next
				// check.
				string monType = getMonitorFromCategory(category);
				if (!string.IsNullOrEmpty(monType)) // no empty types to avoid this exception m_RPM.CreateMonitorByName(mon)
				{
					// A monitor already present on this IRpm is left as is, so repeated Load calls
					// on the same IRpm neither recreate nor restart it.
					if (!m_Rpm.IsMonitorExistsByName(monType))
					{
						try
						{
							IPerfObjectMonitorManager mon = m_Rpm.CreateMonitorByName(monType);
							mon.DupInstNameResolveType = DupInstancesNameResolveTypes.DupInstWithCount;
							List<string> counterList = new List<string>();
							// Gathers the display names of every counter registered for this
							// category, whichever of them the query asks for.
							foreach (KeyValuePair<KeyValuePair<PerfCategoryInfo.PerfCategory, string>, List<KeyValuePair<string, string>>> pair in m_CountesMap)
							{
								if (pair.Key.Key == category)
								{
									counterList.Add(pair.Key.Value);
								}
							}

							mon.AddCounters(counterList.ToArray());
							mon.Start();
						}
						catch (Exception e)
						{
							// A monitor that fails to be created or started is logged and skipped,
							// so the other categories still load.
							Log.Error(e, "Failed to start RPM monitor: " + monType + ".");
						}
					}
				}
			}

			// UpdateSync returns the monitors as an array, and each one is converted and added to
			// the result in turn.
			foreach (IPerfObjectMonitor mon in (Array)m_Rpm.UpdateSync())
			{
				onDataUpdated(mon);
			}
		}

		/// <summary>
		/// This class used this method to format prepate name returned
		/// from RPM to consistent state
		/// </summary>
		/// <param name="i_Value"></param>
		/// <returns></returns>
		protected string prepareInstanceName(string i_Value)
		{
			// Turns null into an empty string so instance names compare consistently. Any other
			// value comes back unchanged.
			if (string.IsNullOrEmpty(i_Value))
			{
				return string.Empty;
			}

			return i_Value;
		}

		/// <summary>
		/// RPM provide silly couple category-counter-instance value
		/// but workers are expecting for couple category-instance and set of counter-value pairs
		/// </summary>
		/// <param name="i_Category"></param>
		/// <param name="i_Name"></param>
		/// <param name="i_InstanceName"></param>
		/// <param name="i_Value"></param>
		/// <param name="io_PropData"></param>
		protected void counter2Prop(PerfCategoryInfo.PerfCategory i_Category, string i_Name,
			string i_InstanceName, double i_Value, PropData io_PropData)
		{
			// Keeps a value only if the query asks for this counter and instance and the value,
			// truncated to long, is not negative. For example, -0.7 truncates to 0 and is kept,
			// while -1.2 becomes -1 and is dropped.
			if (isCounterValid(i_Category, i_Name, i_InstanceName) && (long)i_Value >= 0)
			{
				// Only virtual storage device values accumulate: if the instance already holds 3
				// for this counter and 4 arrives, it stores 7. Every other category overwrites, so
				// the last value wins.
				if (i_Category == PerfCategoryInfo.PerfCategory.HyperVVirtualStorageDevice)
				{
					if (io_PropData.HasProperty(i_Name))
					{
						//sum values
						io_PropData[i_Name] = Convert.ToDouble(io_PropData[i_Name]) + Convert.ToDouble(i_Value);
						return;
					}
				}

				io_PropData[i_Name] = Convert.ToDouble(i_Value);
			}
		}

		/// <summary>
		/// RPM creates monitor for every stared category
		/// and fires event per monitor (category) when some data arrives
		/// </summary>
		/// <param name="i_Sender"></param>
		private void onDataUpdated(IPerfObjectMonitor i_Sender)
		{
			// The monitor name must be a key of the type table, otherwise getCategoryFromMonitor
			// throws ArgumentException.
			PerfCategoryInfo.PerfCategory category = getCategoryFromMonitor(i_Sender.Name);
			List<PropData> result = new List<PropData>();
			IObjectCollection lstLocal = null;
			try
			{
				lstLocal = i_Sender.LockInstances();
				int count = lstLocal.Count;
				// These collections are indexed from 1 to Count inclusive.
				for (int i = 1; i <= count; ++i)
				{
					IPerfObjectInstance inst = (IPerfObjectInstance)lstLocal[i];
					string name = prepareInstanceName(inst.Name);
					PropData propData = null;
					// Instances sharing a name are merged into one PropData, compared by the
					// prepared name.
					foreach (PropData data in result)
					{
						//there is a counter instances with the same names (may be custom)
						if (data.Instance == name)
						{
							propData = data;
							break;
						}
					}

					if (propData == null)
					{
						propData = new PropData(inst.Name);
						result.Add(propData);
					}

					IObjectCollection counterColl = null;
					try
					{
						// Counters are locked while read and unlocked in finally even if a
						// conversion throws. The instance collection is released the same way
						// below.
						counterColl = inst.LockCounters();
						int cntrt = counterColl.Count;
						for (int j = 1; j <= cntrt; ++j)
						{
							IPerfCounter counter = (IPerfCounter)counterColl[j];

							// we are not interested in counters with no data
							if (CounterStatuses.cstat_Ok == counter.Status)
							{
								// The prepared name is used for the validity check, so a null
								// instance name is checked as empty.
								counter2Prop(category, counter.Name, name, Convert.ToDouble(counter.Value), propData);
							}
						}
					}
					finally
					{
						if (counterColl != null)
						{
							counterColl.Unlock();
						}
					}
				}
			}
			finally
			{
				if (lstLocal != null)
				{
					lstLocal.Unlock();
				}
			}

			// Add throws ArgumentException if the category is already a key, so each category may
			// be added only once per PerfData.
			m_Performance.Result.Add(category, result);
		}

		public string GetCounter(PerfCategoryInfo.PerfCategory i_Category, string i_Counter, string i_InstanceName)
		{
			// Trims the display name before lookup. For example, with the process category, "
			// Working Set " and "svchost": no entry names "svchost", so the "*" entry for
			// "process.workingSet.average" is found and that id is returned.
			KeyValuePair<PerfCategoryInfo.PerfCategory, string> keyPair = new KeyValuePair<PerfCategoryInfo.PerfCategory, string>(i_Category, i_Counter.Trim());
			List<KeyValuePair<string, string>> values;
			if (m_CountesMap.TryGetValue(keyPair, out values))
			{
				KeyValuePair<string, string> pair = values.Find(existing => { return i_InstanceName == existing.Value; });
				// List.Find returns default(KeyValuePair) when nothing matches, and its null Key
				// triggers the fallback to the "*" pattern.
				if (string.IsNullOrEmpty(pair.Key))
				{
					pair = values.Find(existing => { return "*" == existing.Value; });
				}

				// If neither an exact name nor "*" matches, this is null. An empty string comes
				// back only when the (category, name) key is absent.
				return pair.Key;
			}

			return string.Empty;
		}

		private bool isCounterValid(PerfCategoryInfo.PerfCategory i_Category, string i_CounterName, string i_InstanceName)
		{
			// collect current counter full name by PerfCategoryInfo.PerfCategory category and Cyleno counter name
			string currCounter = this.GetCounter(i_Category, i_CounterName, i_InstanceName);

			// collect all RPM counters of a particular category in VAC query
			CategoryInfo categoryInfo = null;
			// A category missing from the query makes every counter in it invalid.
			if (m_Query.Counters.TryGetValue(i_Category, out categoryInfo))
			{
				// check if Cyleno query contains a particular counter
				bool hasCounter = false;

				// need to use "Contains" on a counter collection here to support recently added Hyper-V counters, 
				// which are not even in the RPM collection on Windows Server but only on Server 2012 (R2); same as they are everywhere in WMI
				switch (currCounter)
				{
					// Four .latest storage counters are accepted when the query asks for a related
					// average instead of the same id. errorCount and flushCount map to their
					// averages, and readCount and writeCount map to readIops and writeIops.
					case "virtualStorageDevice.errorCount.latest":
						hasCounter = categoryInfo.Counters.Contains("virtualStorageDevice.errorCount.average");
						break;
					case "virtualStorageDevice.flushCount.latest":
						hasCounter = categoryInfo.Counters.Contains("virtualStorageDevice.flushCount.average");
						break;
					case "virtualStorageDevice.readCount.latest":
						hasCounter = categoryInfo.Counters.Contains("virtualStorageDevice.readIops.average");
						break;
					case "virtualStorageDevice.writeCount.latest":
						hasCounter = categoryInfo.Counters.Contains("virtualStorageDevice.writeIops.average");
						break;
					default:
						hasCounter = categoryInfo.Counters.Contains(currCounter);
						break;
				}

				// With TotalOnly set, only the "_Total" instance passes; "C:", for instance, is
				// rejected even when its counter is requested.
				return hasCounter && (!categoryInfo.TotalOnly || i_InstanceName == "_Total");
			}

			return false;
		}

		private PerfCategoryInfo.PerfCategory getCategoryFromMonitor(string i_MonType)
		{
			PerfCategoryInfo.PerfCategory category;
			if (m_RpmTypeToCategory.TryGetValue(i_MonType, out category))
			{
				return category;
			}

			// An unknown monitor name gives an ArgumentException with no message.
			throw new ArgumentException();
		}

		private string getMonitorFromCategory(PerfCategoryInfo.PerfCategory i_Category)
		{
			// A linear reverse lookup over the type table. Each category is registered once, so at
			// most one name matches.
			foreach (KeyValuePair<string, PerfCategoryInfo.PerfCategory> pair in m_RpmTypeToCategory)
			{
				if (pair.Value == i_Category)
				{
					return pair.Key;
				}
			}

			throw new ArgumentException();
		}

		private static void registerCounter(string i_Counter, string i_Prop, string i_InstanceName = "*")
		{
			// The category comes from the counter id through PerfCategoryInfo.GetCategory, and the
			// second key part is the monitor's display name.
			KeyValuePair<PerfCategoryInfo.PerfCategory, string> keyPair = new KeyValuePair<PerfCategoryInfo.PerfCategory, string>(PerfCategoryInfo.GetCategory(i_Counter), i_Prop);
			List<KeyValuePair<string, string>> values;
			if (!m_CountesMap.TryGetValue(keyPair, out values))
			{
				values = new List<KeyValuePair<string, string>>();
				m_CountesMap.Add(keyPair, values);
			}
			else
			{
				//check duplicates
				int indexOf = values.FindIndex(existing => { return existing.Value == i_InstanceName; });
				if (indexOf >= 0)
				{
					return;
				}
			}

			//name, instance
			values.Add(new KeyValuePair<string, string>(i_Counter, i_InstanceName));
		}

		protected static void initCategoryInfo()
		{
			// Categories are registered before any counter.
			registerCategories();

			registerCounter("process.processorTimePct.average", "% Processor Time");
			registerCounter("process.workingSet.average", "Working Set");
			registerCounter("process.processId.latest", "ID Process");

			registerCounter("processorInformation.processorTimePct.average", "% Processor Time");

			registerCounter("hypervisorLogicalProcessor.guestRunTime.average", "% Guest Run Time");
			registerCounter("hypervisorLogicalProcessor.totalRunTime.average", "% Total Run Time");
			registerCounter("hypervisorLogicalProcessor.idleTime.average", "% Idle Time");
			registerCounter("hypervisorLogicalProcessor.hypervisorRunTime.average", "% Hypervisor Run Time");
			registerCounter("hypervisorLogicalProcessor.totalInterruptsPerSec.average", "Total Interrupts/sec");

			registerCounter("hypervisor.logicalProcessors.latest", "Logical Processors");
			registerCounter("hypervisor.partitions.latest", "Partitions");
			registerCounter("hypervisor.virtualProcessors.latest", "Virtual Processors");
			registerCounter("hypervisor.totalPages.latest", "Total Pages");

			registerCounter("hypervisorRootVirtualProcessor.guestRun.average", "% Guest Run Time");
			registerCounter("hypervisorRootVirtualProcessor.hypervisorRunTime.average", "% Hypervisor Run Time");
			registerCounter("hypervisorRootVirtualProcessor.totalRunTime.average", "% Total Run Time");

			registerCounter("hypervisorRootPartition.1GGPAPages.latest", "1G GPA pages");
			registerCounter("hypervisorRootPartition.2MGPAPage.latest", "2M GPA page");
			registerCounter("hypervisorRootPartition.depositedPages.latest", "Deposited Pages");

			registerCounter("dynamicMemoryBalancer.availableMemory.average", "Available Memory");
			registerCounter("dynamicMemoryBalancer.averagePressure.average", "Average Pressure");

			registerCounter("memory.availableBytes.average", "Available Bytes");
			registerCounter("memory.pagesPerSec.average", "Pages/sec");
			registerCounter("memory.committedBytes.average", "Committed Bytes");
			registerCounter("memory.pageFaultsPerSec.average", "Page Faults/sec");
			registerCounter("memory.pageReadsPerSec.average", "Page Reads/sec");
			registerCounter("memory.pageWritesPerSec.average", "Page Writes/sec");
			registerCounter("memory.pagesInputPerSec.average", "Pages Input/sec");
			registerCounter("memory.pagesOutputPerSec.average", "Pages Output/sec");

			registerCounter("physicalDisk.avgDiskQueueLength.average", "Avg. Disk Queue Length");
			registerCounter("physicalDisk.BytesPerSec.average", "Disk Bytes/sec");
			registerCounter("physicalDisk.ReadBytesPerSec.average", "Disk Read Bytes/sec");
			registerCounter("physicalDisk.WriteBytesPerSec.average", "Disk Write Bytes/sec");
			registerCounter("physicalDisk.TransfersPerSec.average", "Disk Transfers/sec");
			registerCounter("physicalDisk.AvgDiskSecPerRead.average", "Avg. Disk sec/Read");
			registerCounter("physicalDisk.AvgDiskSecPerWrite.average", "Avg. Disk sec/Write");
			registerCounter("physicalDisk.readsPerSec.average", "Disk Reads/sec");
			registerCounter("physicalDisk.writesPerSec.average", "Disk Writes/sec");

			registerCounter("logicalDisk.avgDiskQueueLength.average", "Avg. Disk Queue Length");
			registerCounter("logicalDisk.avgDiskSecRead.average", "Avg. Disk sec/Read");
			registerCounter("logicalDisk.avgDiskSecWrite.average", "Avg. Disk sec/Write");
			registerCounter("logicalDisk.readBytesPerSec.average", "Disk Read Bytes/sec");
			registerCounter("logicalDisk.writeBytesPerSec.average", "Disk Write Bytes/sec");
			registerCounter("logicalDisk.bytesPerSec.average", "Disk Bytes/sec");

			registerCounter("networkInterface.outputQueueLength.latest", "Output Queue Length");
			registerCounter("networkInterface.bytesTotalPerSec.average", "Bytes Total/sec");
			registerCounter("networkInterface.offloadedConnections.latest", "Offloaded Connections");
			registerCounter("networkInterface.packetsPerSec.average", "Packets/sec");
			registerCounter("networkInterface.packetsOutboundErrors.latest", "Packets Outbound Errors");
			registerCounter("networkInterface.packetsReceivedErrors.latest", "Packets Received Errors");
			registerCounter("networkInterface.bytesSentPerSec.average", "Bytes Sent/sec");
			registerCounter("networkInterface.bytesReceivedPerSec.average", "Bytes Received/sec");
			registerCounter("networkInterface.packetsSentPerSec.average", "Packets Sent/sec");
			registerCounter("networkInterface.packetsReceivedPerSec.average", "Packets Received/sec");

			registerCounter("virtualSwitch.bytesPerSec.average", "Bytes/sec");
			registerCounter("virtualSwitch.packetsPerSec.average", "Packets/sec");
			registerCounter("virtualSwitch.bytesReceivedPerSec.average", "Bytes Received/sec");
			registerCounter("virtualSwitch.bytesSentPerSec.average", "Bytes Sent/sec");
			registerCounter("virtualSwitch.packetsReceivedPerSec.average", "Packets Received/sec");
			registerCounter("virtualSwitch.packetsSentPerSec.average", "Packets Sent/sec");

			registerCounter("hypervisorVirtualProcessor.guestRun.average", "% Guest Run Time");
			registerCounter("hypervisorVirtualProcessor.hypervisorRunTime.average", "% Hypervisor Run Time");
			registerCounter("hypervisorVirtualProcessor.totalRunTime.average", "% Total Run Time");
			registerCounter("hypervisorVirtualProcessor.cpuWaitPerDispatch.average", "CPU Wait Time Per Dispatch");

			// The only registration given an exact instance pattern instead of the default "*".
			registerCounter("hypervisorHostVirtualProcessor.totalRunTime.average", "% Total Run Time", "_Total");

			registerCounter("hypervisorPartition.2MGPAPages.average", "2M GPA Pages");
			registerCounter("hypervisorPartition.depositedPages.average", "Deposited Pages");
			registerCounter("hypervisorPartition.virtualProcessors.latest", "Virtual Processors");

			registerCounter("VMVidPartition.physicalPagesAllocated.latest", "Physical Pages Allocated");
			registerCounter("VMVidPartition.remotePhysicalPages.latest", "Remote Physical Pages");

			registerCounter("dynamicMemoryVM.averagePressure.latest", "Average Pressure");
			registerCounter("dynamicMemoryVM.currentPressure.average", "Current Pressure");
			registerCounter("dynamicMemoryVM.guestVisiblePhysicalMemory.average", "Guest Visible Physical Memory");
			registerCounter("dynamicMemoryVM.maximumPressure.latest", "Maximum Pressure");
			registerCounter("dynamicMemoryVM.minimumPressure.latest", "Minimum Pressure");
			registerCounter("dynamicMemoryVM.physicalMemory.average", "Physical Memory");

			registerCounter("virtualIDEController.readBytesPerSec.average", "Read Bytes/sec");
			registerCounter("virtualIDEController.writeBytesPerSec.average", "Write Bytes/sec");
			registerCounter("virtualIDEController.readSectorsPerSec.average", "Read Sectors/sec");
			registerCounter("virtualIDEController.writeSectorsPerSec.average", "Written Sectors/sec");

			registerCounter("virtualStorageDevice.errorCount.latest", "Error Count");
			registerCounter("virtualStorageDevice.flushCount.latest", "Flush Count");
			registerCounter("virtualStorageDevice.readBytesPerSec.average", "Read Bytes/sec");
			registerCounter("virtualStorageDevice.writeBytesPerSec.average", "Write Bytes/sec");
			registerCounter("virtualStorageDevice.readCount.latest", "Read Count");
			registerCounter("virtualStorageDevice.writeCount.latest", "Write Count");

			registerCounter("legacyNetworkAdapter.bytesDropped.latest", "Bytes Dropped");
			registerCounter("legacyNetworkAdapter.bytesSentPerSec.average", "Bytes Sent/sec");
			registerCounter("legacyNetworkAdapter.bytesReceivedPerSec.average", "Bytes Received/sec");

			registerCounter("virtualNetworkAdapter.bytesSentPerSec.average", "Bytes Sent/sec");
			registerCounter("virtualNetworkAdapter.bytesReceivedPerSec.average", "Bytes Received/sec");
			registerCounter("virtualNetworkAdapter.packetsSentPerSec.average", "Packets Sent/sec");
			registerCounter("virtualNetworkAdapter.packetsReceivedPerSec.average", "Packets Received/sec");

			// CsvVolumeManager
			registerCounter("csvVolumeManager.ioRedirectedReadBytesPerSec.average", "IO Read Bytes/sec - Redirected");
			registerCounter("csvVolumeManager.ioRedirectedWriteBytesPerSec.average", "IO Write Bytes/sec - Redirected");
			registerCounter("csvVolumeManager.ioReadBytesPerSec.average", "IO Read Bytes/sec");
			registerCounter("csvVolumeManager.ioWriteBytesPerSec.average", "IO Write - Bytes/sec");
			registerCounter("csvVolumeManager.redirectedReadIops.average", "IO Read/sec - Redirected");
			registerCounter("csvVolumeManager.redirectedWriteIops.average", "IO Writes/sec - Redirected");
			registerCounter("csvVolumeManager.ioReadIops.average", "IO Reads/sec");
			registerCounter("csvVolumeManager.ioWriteIops.average", "IO Writes/sec");

			// CsvCache
			registerCounter("csvCache.readBytesSec.average", "Cache IO Read - Bytes/sec");
			registerCounter("csvCache.readsSec.average", "Cache Read/Sec");

			// CsvFs
			registerCounter("csvFs.writesPerSec.average", "Writes/sec");
			registerCounter("csvFs.readsPerSec.average", "Reads/sec");
			registerCounter("csvFs.readLatency.average", "Read Latency");
			registerCounter("csvFs.writeLatency.average", "Write Latency");
			registerCounter("csvFs.readQueueLength.average", "Read Queue Length");
			registerCounter("csvFs.writeQueueLength.average", "Write Queue Length");
			registerCounter("csvFs.ioReadBytesPerSec.average", "IO Read Bytes/sec");
			registerCounter("csvFs.ioWriteBytesPerSec.average", "IO Write Bytes/sec");
			registerCounter("csvFs.redirectedReadBytesPerSec.average", "Redirected Read Bytes/sec");
			registerCounter("csvFs.redirectedWriteBytesPerSec.average", "Redirected Write Bytes/sec");
			registerCounter("csvFs.redirectedWriteLatency.average", "Redirected Write Latency");
			registerCounter("csvFs.redirectedReadLatency.average", "Redirected Read Latency");
			registerCounter("csvFs.ioWriteLatency.average", "IO Write Latency");
			registerCounter("csvFs.ioReadLatency.average", "IO Read Latency");
			registerCounter("csvFs.ioWritesPerSec.average", "IO Writes/sec");
			registerCounter("csvFs.ioReadsPerSec.average", "IO Reads/sec");
			registerCounter("csvFs.redirectedWritesPerSec.average", "Redirected Writes/sec");
			registerCounter("csvFs.redirectedReadsPerSec.average", "Redirected Reads/sec");
		}

		private static void registerCategories()
		{
			// Every name must be unique, since Add throws on a repeated key.
			m_RpmTypeToCategory.Add("Hyper-V Hypervisor Logical Processor",
				PerfCategoryInfo.PerfCategory.HyperVHypervisorLogicalProcessor);
			m_RpmTypeToCategory.Add("Hyper-V Hypervisor", PerfCategoryInfo.PerfCategory.HyperVHypervisor);
			m_RpmTypeToCategory.Add("Hyper-V Hypervisor Root Virtual Processor",
				PerfCategoryInfo.PerfCategory.HyperVHypervisorRootVirtualProcessor);
			m_RpmTypeToCategory.Add("Hyper-V Hypervisor Root Partition",
				PerfCategoryInfo.PerfCategory.HyperVHypervisorRootPartition);
			m_RpmTypeToCategory.Add("Hyper-V Dynamic Memory Balancer",
				PerfCategoryInfo.PerfCategory.HyperVDynamicMemoryBalancer);
			m_RpmTypeToCategory.Add("Memory", PerfCategoryInfo.PerfCategory.PhysicalMemory);
			m_RpmTypeToCategory.Add("PhysicalDisk", PerfCategoryInfo.PerfCategory.PhysicalDisk);
			m_RpmTypeToCategory.Add("Network Interface", PerfCategoryInfo.PerfCategory.NetworkInterface);
			m_RpmTypeToCategory.Add("Hyper-V Virtual Switch", PerfCategoryInfo.PerfCategory.HyperVVirtualSwitch);
			m_RpmTypeToCategory.Add("Hyper-V Hypervisor Virtual Processor",
				PerfCategoryInfo.PerfCategory.HyperVHypervisorVirtualProcessor);
			m_RpmTypeToCategory.Add("Hyper-V Hypervisor Partition", PerfCategoryInfo.PerfCategory.HyperVHypervisorPartition);
			m_RpmTypeToCategory.Add("Hyper-V VM Vid Partition", PerfCategoryInfo.PerfCategory.HyperVVMVidPartition);
			m_RpmTypeToCategory.Add("Hyper-V Dynamic Memory VM", PerfCategoryInfo.PerfCategory.HyperVDynamicMemoryVM);
			m_RpmTypeToCategory.Add("Hyper-V Virtual IDE Controller",
				PerfCategoryInfo.PerfCategory.HyperVVirtualIDEController);
			m_RpmTypeToCategory.Add("Hyper-V Virtual Storage Device",
				PerfCategoryInfo.PerfCategory.HyperVVirtualStorageDevice);
			m_RpmTypeToCategory.Add("Hyper-V Legacy Network Adapter",
				PerfCategoryInfo.PerfCategory.HyperVLegacyNetworkAdapter);
			m_RpmTypeToCategory.Add("Hyper-V Virtual Network Adapter",
				PerfCategoryInfo.PerfCategory.HyperVVirtualNetworkAdapter);
			m_RpmTypeToCategory.Add("LogicalDisk", PerfCategoryInfo.PerfCategory.LogicalDisk);
			m_RpmTypeToCategory.Add("Cluster Shared Volumes", PerfCategoryInfo.PerfCategory.ClusterSharedVolumes);
			m_RpmTypeToCategory.Add("Cluster CSV Volume Manager", PerfCategoryInfo.PerfCategory.ClusterCSVVolumeManager);
			m_RpmTypeToCategory.Add("Cluster CSV Volume Cache", PerfCategoryInfo.PerfCategory.CsvCache);
			m_RpmTypeToCategory.Add("Cluster CSV File System", PerfCategoryInfo.PerfCategory.CsvFileSystem);
			m_RpmTypeToCategory.Add("Processor Information", PerfCategoryInfo.PerfCategory.ProcessorInformation);
			m_RpmTypeToCategory.Add("Process", PerfCategoryInfo.PerfCategory.Process);
			// VmHeartbeat is keyed by an empty string, so Load never creates a monitor for it.
			m_RpmTypeToCategory.Add(string.Empty, PerfCategoryInfo.PerfCategory.VmHeartbeat);
		}
	}
}
