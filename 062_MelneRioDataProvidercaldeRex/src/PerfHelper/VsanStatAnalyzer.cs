/*
 * Builds per-entity performance series for one time window from gathered vSAN statistics. It makes
 * three passes: SSD device stats, HDD disk-group stats (these two under m_Lock), then DOM object
 * stats. Each pass flushes the samples for the window from the stat holders and turns them into a
 * PerfMetricIntSeries with vSanSamplesToSeries. Series are grouped by host, or by the VM that
 * findVmByBackingDiskUuid finds from a DOM object's UUID. All passes add to one shared map, so one
 * entity's series from different passes end up in the same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Evteto.Calderex.Vim;
using MelneRio.DataProvider.Api;
using PerfMetricIntSeries = MelneRio.DataProvider.Api.PerfMetricIntSeries;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
	public partial class VsanStatAnalyzer
	{
		public Dictionary<IMoRef, List<PerfMetricIntSeries>> GetPerformance(ServiceImpl i_Service, DateTime i_StartTime, DateTime i_EndTime)
		{
			// The comparer decides key equality, so the host from the device maps and the owner
			// key of the DOM map share one list when the comparer treats them as equal.
			var perfMap = new Dictionary<IMoRef, List<PerfMetricIntSeries>>(MoRefEqualityComparer.Instance);

			lock (m_Lock)
			{
				//==========================
				// SSD device statistics
				//==========================
				foreach (var ssdByHostPair in m_SsdUuids)
				{
					var host = ssdByHostPair.Key;

					// The list is created before any device lookup, so a host whose devices have
					// no stats still appears in the result with an empty list.
					var series = DictUpdaterBase.dictEnsureValueExists<IMoRef, List<PerfMetricIntSeries>>(perfMap, host, () => new List<PerfMetricIntSeries>());

					foreach (var devUuid in ssdByHostPair.Value)
					{
						// Two-level lookup, host then device UUID; a null result skips the device
						// and emits no series for it.
						var lsomDev = DictUpdaterBase.dictFindValue<LsomDeviceStats>(m_LsomStats, host, devUuid);
						if (lsomDev != null)
						{
							// A device named disk1 is shown as "disk1 (SSD)", while its instance
							// id stays the plain name.
							string displayName = lsomDev.Name + " (SSD)";
							LinkedList<VsanStatHolder.Sample> samples;

							// The same samples variable is reused; each FlushSamples call replaces
							// it before the next series is built.
							lsomDev.m_ReadIo.FlushSamples(i_StartTime, i_EndTime, out samples);
							// Each SSD adds four series in a fixed order: read IO, write IO, read
							// latency, write latency.
							series.Add(vSanSamplesToSeries(lsomDev.Name, displayName, "vw.host.vsandisk.numberRead.average", samples));

							lsomDev.m_WriteIo.FlushSamples(i_StartTime, i_EndTime, out samples);
							series.Add(vSanSamplesToSeries(lsomDev.Name, displayName, "vw.host.vsandisk.numberWrite.average", samples));

							lsomDev.m_ReadLatency.FlushSamples(i_StartTime, i_EndTime, out samples);
							series.Add(vSanSamplesToSeries(lsomDev.Name, displayName, "vw.host.vsandisk.totalReadLatency.average", samples));

							lsomDev.m_WriteLatency.FlushSamples(i_StartTime, i_EndTime, out samples);
							series.Add(vSanSamplesToSeries(lsomDev.Name, displayName, "vw.host.vsandisk.totalWriteLatency.average", samples));
						}
					}
				}

				//==========================
				// HDD device statistics
				//==========================
				foreach (var hddByHostPair in m_HddUuids)
				{
					var host = hddByHostPair.Key;

					var series = DictUpdaterBase.dictEnsureValueExists<IMoRef, List<PerfMetricIntSeries>>(perfMap, host, () => new List<PerfMetricIntSeries>());

					foreach (var devUuid in hddByHostPair.Value)
					{
						// get the disk group statistics
						var plogDev = DictUpdaterBase.dictFindValue<PlogDeviceStats>(m_PlogStats, host, devUuid);
						// HDD stats come from m_PlogStats, keyed like the SSD map by host then
						// device UUID.
						if (plogDev != null)
						{
							string displayName;

							// try to determine the disk group name
							var ssdUuid = DictUpdaterBase.dictFindValue<string>(m_HddToSsdMap, host, devUuid);
							// The SSD is looked up in m_PlogStats, not m_LsomStats, so only its
							// disk-group entry supplies the name.
							var ssdDev = string.IsNullOrEmpty(ssdUuid) ? null : DictUpdaterBase.dictFindValue<PlogDeviceStats>(m_PlogStats, host, ssdUuid);

							// The format swaps argument order: SSD ssd1 with HDD hdd1 gives "Disk
							// group ssd1/hdd1". A missing mapping or missing SSD stats gives "Disk
							// group <Unknown>/hdd1".
							displayName = String.Format(@"Disk group {1}/{0}", plogDev.Name, ssdDev != null? ssdDev.Name : @"<Unknown>");
							LinkedList<VsanStatHolder.Sample> samples;

							plogDev.m_ReadIo.FlushSamples(i_StartTime, i_EndTime, out samples);
							series.Add(vSanSamplesToSeries(plogDev.Name, displayName, "vw.host.vsandisk.numberRead.average", samples));

							plogDev.m_WriteIo.FlushSamples(i_StartTime, i_EndTime, out samples);
							series.Add(vSanSamplesToSeries(plogDev.Name, displayName, "vw.host.vsandisk.numberWrite.average", samples));

							plogDev.m_ReadLatency.FlushSamples(i_StartTime, i_EndTime, out samples);
							series.Add(vSanSamplesToSeries(plogDev.Name, displayName, "vw.host.vsandisk.totalReadLatency.average", samples));

							plogDev.m_WriteLatency.FlushSamples(i_StartTime, i_EndTime, out samples);
							series.Add(vSanSamplesToSeries(plogDev.Name, displayName, "vw.host.vsandisk.totalWriteLatency.average", samples));
						}
					}
				}
			}

			//==========================
			// DOM object statistics
			//==========================
			foreach (var domObjectStatsByOwnerPair in m_DomOwnerStats)
			{
				// The inner dictionary's keys are not used; only each object's own Name, Uuid and
				// HostSystem matter here.
				foreach (var domObjectStats in domObjectStatsByOwnerPair.Value.Values)
				{
					// try to determine the affected VM by the object's UUID or use the host
					IMoRef moRef = null;
					string statUniqueId = String.Empty;
					string statName = String.Empty;
					string counterReadRate = String.Empty;
					string counterWriteRate = String.Empty;
					string counterReadLatency = String.Empty;
					string counterWriteLatency = String.Empty;
					string counterReadIO = string.Empty;
					string counterWriteIO = string.Empty;

					// is the object owned by the host service?
					if (domObjectStats.Name == @"hostsystem:compmgr" || domObjectStats.Name == @"hostsystem:total")
					{
						// Host-level objects are charged to the owning host and use host counters,
						// including the read and write rate counters the device passes do not
						// emit.
						moRef = domObjectStatsByOwnerPair.Key;
						statUniqueId = domObjectStats.Name;
						statName = domObjectStats.Name;
						counterReadIO = "vw.host.vsandisk.numberRead.average";
						counterWriteIO = "vw.host.vsandisk.numberWrite.average";
						counterReadLatency = "vw.host.vsandisk.totalReadLatency.average";
						counterWriteLatency = "vw.host.vsandisk.totalWriteLatency.average";
						counterReadRate = "vw.host.vsandisk.read.average";
						counterWriteRate = "vw.host.vsandisk.write.average";
					}
					else // otherwise try to find the VM by the backing file UUID
					{
						VirtualDiskFlatVer2BackingInfo flatVer2BackingInfo;
						VirtualMachine.VmVirtualDisk vmDisk;

						// If no VM on the object's host has a matching backing, the object is
						// skipped and its samples are not flushed in this call.
						var vm = findVmByBackingDiskUuid(i_Service.EntityManager, domObjectStats.HostSystem, domObjectStats.Uuid, out flatVer2BackingInfo, out vmDisk);
						if (vm == null)
							continue;

						moRef = vm;
						statUniqueId = domObjectStats.Uuid;
						// For "[ds] vm1/disk.vmdk" this gives "disk.vmdk". With no slash, or a
						// slash as the last character, the full file name is kept.
						int slashIndex = flatVer2BackingInfo.fileName.LastIndexOf('/');
						var fileName = slashIndex >= 0 && slashIndex < flatVer2BackingInfo.fileName.Length - 1 ?
							flatVer2BackingInfo.fileName.Substring(slashIndex + 1) : flatVer2BackingInfo.fileName;
						// For example "Hard disk 1 (disk.vmdk)". The file name comes from the
						// backing that matched, which may be a parent rather than the disk's
						// current backing.
						statName = vmDisk.Name + " (" + fileName + ")";
						counterReadIO = "vw.vm.vsandisk.numberRead.average";
						counterWriteIO = "vw.vm.vsandisk.numberWrite.average";
						counterReadLatency = "vw.vm.vsandisk.totalReadLatency.average";
						counterWriteLatency = "vw.vm.vsandisk.totalWriteLatency.average";
						counterReadRate = "vw.vm.vsandisk.read.average";
						counterWriteRate = "vw.vm.vsandisk.write.average";
					}

					// For host-owned objects this may be the same list already filled by the SSD
					// and HDD passes.
					var series = DictUpdaterBase.dictEnsureValueExists<IMoRef, List<PerfMetricIntSeries>>(perfMap, moRef, () => new List<PerfMetricIntSeries>());

					LinkedList<VsanStatHolder.Sample> samples;

					// Six series per DOM object, in order: read IO, write IO, read latency, write
					// latency, read rate, write rate.
					domObjectStats.FormattedReadIo.FlushSamples(i_StartTime, i_EndTime, out samples);
					series.Add(vSanSamplesToSeries(statUniqueId, statName, counterReadIO, samples));

					domObjectStats.FormattedWriteIo.FlushSamples(i_StartTime, i_EndTime, out samples);
					series.Add(vSanSamplesToSeries(statUniqueId, statName, counterWriteIO, samples));

					domObjectStats.FormattedReadLatency.FlushSamples(i_StartTime, i_EndTime, out samples);
					series.Add(vSanSamplesToSeries(statUniqueId, statName, counterReadLatency, samples));

					domObjectStats.FormattedWriteLatency.FlushSamples(i_StartTime, i_EndTime, out samples);
					series.Add(vSanSamplesToSeries(statUniqueId, statName, counterWriteLatency, samples));

					domObjectStats.FormattedReadRate.FlushSamples(i_StartTime, i_EndTime, out samples);
					series.Add(vSanSamplesToSeries(statUniqueId, statName, counterReadRate, samples));

					domObjectStats.FormattedWriteRate.FlushSamples(i_StartTime, i_EndTime, out samples);
					series.Add(vSanSamplesToSeries(statUniqueId, statName, counterWriteRate, samples));
				}
			}

			return perfMap;
		}

		/// <summary>
		/// Linear scan over every cached entity. The first VM on the given host with a matching
		/// backing object id is returned, and the out parameters name that disk and the matched
		/// backing.
		/// </summary>
		private VirtualMachine findVmByBackingDiskUuid(EntityManager i_EntityManager, HostSystem i_HostSystem, string i_Uuid,
			out VirtualDiskFlatVer2BackingInfo o_BackingInfo, out VirtualMachine.VmVirtualDisk o_Disk)
		{
			foreach (var entity in i_EntityManager.RoEntityCache)
			{
				var vm = entity as VirtualMachine;
				if (vm == null || vm.VirtualDisks == null)
					continue;

				foreach (VirtualMachine.VmVirtualDisk vd in vm.VirtualDisks)
				{
					var flatVer2BackingInfo = vd.Backing as VirtualDiskFlatVer2BackingInfo;
					// Walks the parent chain, so a match on any ancestor backing counts, not just
					// the disk's direct backing.
					while (flatVer2BackingInfo != null)
					{
						// don't forget that VMs on different hosts may have disks with the same UUIDs,
						// so use all available factors to properly determine whether the UUID matches
						if (vm.HostSystem.Value == i_HostSystem.Value && VsanMonitor.IsEqualGuidStrings(flatVer2BackingInfo.backingObjectId, i_Uuid))
						{
							o_BackingInfo = flatVer2BackingInfo;
							o_Disk = vd;
							return vm;
						}
						flatVer2BackingInfo = flatVer2BackingInfo.parent;
					}
				}
			}
			// Both out values are null when nothing matches, and the caller checks only the
			// returned VM.
			o_BackingInfo = null;
			o_Disk = null;
			return null;
		}

		private PerfMetricIntSeries vSanSamplesToSeries(string i_DeviceName, string i_DeviceDisplayName,
			string i_CounterId, IEnumerable<VsanStatHolder.Sample> i_Samples)
		{
			var series = new PerfMetricIntSeries();
			series.Instance = i_DeviceName;
			series.InstanceDisplayName = i_DeviceDisplayName;
			series.Counter = i_CounterId;

			// Count() enumerates the samples once for sizing, and the foreach enumerates them
			// again.
			int iTotalElements = i_Samples.Count();

			List<long> values = new List<long>(iTotalElements);
			List<DateTime> timestamps = new List<DateTime>(iTotalElements);
			List<int> intervals = new List<int>(iTotalElements);

			foreach (var sample in i_Samples)
			{
				timestamps.Add(sample.Timestamp);
				intervals.Add(sample.Interval);

				// Only the VM latency counters are clamped: a value of 1800000 or more is stored
				// as -1, so 2000000 becomes -1 while 1799999 is kept. Host latency and all other
				// counters pass through unchanged.
				if ((i_CounterId == "vw.vm.vsandisk.totalReadLatency.average") || (i_CounterId == "vw.vm.vsandisk.totalWriteLatency.average"))
					values.Add((long)sample.Value < 1800000 ? (long)sample.Value : -1);
				else
					values.Add((long)sample.Value);
			}

			// The three arrays are parallel: index i holds one sample's interval, timestamp and
			// value.
			series.Intervals = intervals.ToArray();
			series.Timestamps = timestamps.ToArray();
			series.Values = values.ToArray();

			return series;
		}
	}
}
