/*
 * Turns the performance counters reported by the server into the monitor's own counter ids, and
 * serves historical and real-time metric loads through a replaceable loader object. The
 * constructor first reads every counter description from the server's performance manager and
 * keeps those whose group, name and rollup type match a known set. It then chooses the loader from
 * the API version and whether the connection is a VC. Each load wraps the incoming references as
 * MonitoringObject, hands them and the time window to the loader, and wraps each result in
 * PerfEntityMetric together with the shared counter map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Evteto.Calderex.Vim;
using _PerfHelperAPI;

namespace Cyleno.Visoap.Performance
{
	/// <summary>
	/// Adapts the caldeRex performance manager to IPerfManager: builds a map from server counter
	/// keys to monitor counters once, then passes load requests to a single- or multi-threaded
	/// loader.
	/// </summary>
	public class PerfMonitor : IPerfManager
	{
		/// <summary>
		/// Used for the API version and VC checks and for reading counter descriptions, and handed
		/// to each loader.
		/// </summary>
		protected CSoapConnection	_soapConn = null;
		/// <summary>
		/// Replaced as a whole by DisableMtPerfLoading; every load call goes through whichever
		/// loader is current.
		/// </summary>
		PerfLoaderBase				m_Loader = null;

		protected class HistoryLoadParams
		{
			public DateTime	StartTime;
			public DateTime	EndTime;
			public int		HostSamplingPeriod;
			public int		RequiredSamplingPeriod;
		}

		/// <summary>
		/// Keyed by the server's counter key; each value holds the monitor CounterId, a cleaned
		/// label and the server's own counter description.
		/// </summary>
		protected Dictionary<int, CounterInfo>	m_Vim2MonitorCounterMap = new Dictionary<int, CounterInfo>();
		/// <summary>
		/// Default batch limit of 350 entities, copied into each loader when it is built.
		/// </summary>
		protected int m_MaxEntitiesInPerfQuery = 350;

		/// <summary>
		/// The map is filled before any loader is created, and both kinds of loader receive this
		/// same dictionary instance. Example: a 4.0-compatible connection to a VC gets the
		/// multi-threaded loader; an ESX host or any older API gets the single-threaded one.
		/// </summary>
		public PerfMonitor( CSoapConnection soapConn)
		{
			_soapConn = soapConn;
			createVim2MonitorCounterMap();

			CApiVersion apiVersion = _soapConn.ApiVersion;
			if (apiVersion.Is40Compatible() == true)
			{
				// VC
				if (_soapConn.IsVC == true)
				{
					m_Loader = new MultiThreadPerfLoader(_soapConn, m_Vim2MonitorCounterMap, m_MaxEntitiesInPerfQuery);
				}
				else
				{
					// ESX
					m_Loader = new SingleThreadPerfLoader(_soapConn, m_Vim2MonitorCounterMap, m_MaxEntitiesInPerfQuery);
				}
			}
			else
			{
			    m_Loader = new SingleThreadPerfLoader(_soapConn, m_Vim2MonitorCounterMap, m_MaxEntitiesInPerfQuery);
			}
		}
		/// <summary>
		/// Setting this only changes the stored number; the current loader keeps the int it was
		/// built with, so a new limit takes effect the next time DisableMtPerfLoading builds a
		/// loader. Zero or negative values throw ArgumentException.
		/// </summary>
		public int MaxEntitiesInPerfQuery
		{
			set
			{
				if (value <= 0)
				{
					throw new ArgumentException();
				}
				m_MaxEntitiesInPerfQuery = value;
			}
		}
		/// <summary>
		/// Always builds a fresh loader, even when its kind does not change. Passing true forces
		/// single-threaded loading; passing false restores the constructor's choice, which is
		/// multi-threaded only for a 4.0-compatible VC connection.
		/// </summary>
		public void DisableMtPerfLoading(bool i_Disable)
		{
			CApiVersion apiVersion = _soapConn.ApiVersion;
			if (apiVersion.Is40Compatible() == true)
			{
				if (!i_Disable && (_soapConn.IsVC == true))
				{
					 m_Loader = new MultiThreadPerfLoader(_soapConn, m_Vim2MonitorCounterMap, m_MaxEntitiesInPerfQuery);
				}
				else
				{
					m_Loader = new SingleThreadPerfLoader(_soapConn, m_Vim2MonitorCounterMap, m_MaxEntitiesInPerfQuery);
				}
			}
			else
			{
				m_Loader = new SingleThreadPerfLoader(_soapConn, m_Vim2MonitorCounterMap, m_MaxEntitiesInPerfQuery);
			}
		}

		/// <summary>
		/// Constant-time lookup; a server key that was never mapped, or was skipped by
		/// mapVimCounter, gives cidUnknown.
		/// </summary>
		internal CounterId MapVim2MonitorCounterId(int i_VimCounterId)
		{
			CounterInfo monitorCounterInfo;
			if (m_Vim2MonitorCounterMap.TryGetValue(i_VimCounterId, out monitorCounterInfo) == true)
			{
				return monitorCounterInfo.ID;
			}
			return CounterId.cidUnknown;
		}
		/// <summary>
		/// A linear scan over the map that returns -1 when no key maps to the id. When several
		/// server keys map to the same CounterId, the key returned depends on the dictionary's
		/// enumeration order.
		/// </summary>
		internal int MapMonitor2VimCounterId (CounterId i_MonitorCounterId)
		{
			foreach (KeyValuePair<int, CounterInfo> kvp in m_Vim2MonitorCounterMap)
			{
				if (kvp.Value.ID == i_MonitorCounterId)
				{
					return kvp.Key;
				}
			}

			return -1;
		}

		/// <summary>
		/// One wrapped metric is returned per element the loader gives back, in the loader's order;
		/// the interval is passed through unchanged.
		/// </summary>
		public IPerfEntityMetric[] LoadHistoricalMetrics(IMoRef[] i_Entities, DateTime i_StartTimeLocal, DateTime i_EndTimeLocal, int i_Interval)
		{
			return convertMetrics(m_Loader.LoadHistoricaMetrics(convertEntities(i_Entities), i_StartTimeLocal, i_EndTimeLocal, i_Interval));
		}
		public IPerfEntityMetric [] LoadRealTimeMetrics(IMoRef[] i_Entities, DateTime i_StartTimeLocal, DateTime i_EndTimeLocal)
		{
			return convertMetrics(m_Loader.LoadRealtimeMetrics(convertEntities(i_Entities), i_StartTimeLocal, i_EndTimeLocal));
		}
		/// <summary>
		/// A null array throws NullReferenceException at Length, and an empty array gives an empty
		/// list; order is kept, so the loader sees entities in the caller's order.
		/// </summary>
		protected List<MonitoringObject> convertEntities(IMoRef [] i_Entities)
		{
			var conveted = new List<MonitoringObject>(i_Entities.Length);
			foreach (IMoRef moRef in i_Entities)
			{
				conveted.Add(new MonitoringObject(moRef));
			}
			return conveted;
		}
		protected IPerfEntityMetric [] convertMetrics(PerfEntityMetricBase[] i_VimMetrics)
		{
			int count = i_VimMetrics.Length;
			IPerfEntityMetric[] converted = new IPerfEntityMetric[count];
			for (int s = 0; s < count; s++)
			{
				// The cast assumes each loader result is the concrete caldeRex PerfEntityMetric
				// type; any other subtype throws InvalidCastException.
				converted[s] = new PerfEntityMetric((Evteto.Calderex.Vim.PerfEntityMetric)i_VimMetrics[s], m_Vim2MonitorCounterMap);
			}
			return converted;
		}

		protected void createVim2MonitorCounterMap()
		{
			// Reads only the perfCounter property of the service's performance manager; a null
			// result leaves the map empty, so every later lookup gives cidUnknown.
			ObjectContent[] oObjectContents = _soapConn.Retriever.RetrieveContentForObject(_soapConn.Service.Content.perfManager, "perfCounter");
			if (oObjectContents != null)
			{
				foreach (ObjectContent oObjectContent in oObjectContents)
				{
					// Only the first property of each object is read, since perfCounter was the
					// only one requested; a missing or empty property set is skipped.
					if (oObjectContent.propSet != null && oObjectContent.propSet.Length > 0 && oObjectContent.propSet[0].val != null) //-V3125 //-V3127
					{
						// The foreach casts each element to PerfCounterInfo, so an element of any
						// other type throws InvalidCastException.
						foreach (PerfCounterInfo oPerfCounterInfo in (ICollection)oObjectContent.propSet[0].val)
						{
							CounterId monitorCounterId;
							if (mapVimCounter(oPerfCounterInfo, out monitorCounterId) == true)
							{
								// The label loses any '/Absolute' or '/Rate' part, e.g.
								// 'Usage/Rate' becomes 'Usage'.
								string name = oPerfCounterInfo.nameInfo.label;
								name = name.Replace("/Absolute", "");
								name = name.Replace("/Rate", "");
								// Indexer assignment, not Add: a repeated server key replaces the
								// earlier entry instead of throwing.
								m_Vim2MonitorCounterMap[oPerfCounterInfo.key] = new CounterInfo(monitorCounterId, name, oPerfCounterInfo);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Maps by group key, then name key, then rollup type, with both keys compared without
		/// case. Example: group 'cpu', name 'usage', rollup average gives cidCPUUsage; the same
		/// counter with rollup maximum, or an unknown group or name, returns false.
		/// </summary>
		protected bool mapVimCounter(PerfCounterInfo i_CounterInfo, out CounterId o_CounterId)
		{
			// Placeholder needed because an out parameter must be assigned before any return; when
			// the method returns false this value means nothing, so callers must check the result.
			o_CounterId = CounterId.cidCPUReady;
			// The sys heartbeat counter is tested first; any other sys counter falls through to
			// the final return false.
			if (isSameElementDesc(i_CounterInfo.groupInfo.key, "sys") && isSameElementDesc(i_CounterInfo.nameInfo.key, "heartbeat"))
			{
				if (i_CounterInfo.rollupType == PerfSummaryType.summation)
				{
					o_CounterId = CounterId.cidSysHeartbeat;
					return true;
				}
				else
				{
					return false;
				}
			}
			else if (isSameElementDesc(i_CounterInfo.groupInfo.key, "cpu"))
			{
				if (isSameElementDesc(i_CounterInfo.nameInfo.key, "usage"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidCPUUsage;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "usagemhz"))
				{

					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidCPUUsageMHz;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "system"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.summation)
					{
						o_CounterId = CounterId.cidCPUSystem;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "wait"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.summation)
					{
						o_CounterId = CounterId.cidCPUWait;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "ready"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.summation)
					{
						o_CounterId = CounterId.cidCPUReady;
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			else if (isSameElementDesc(i_CounterInfo.groupInfo.key, "disk"))
			{
				// In the disk group 'usage' maps to cidDiskUsage, while the same name in cpu, mem
				// or net maps to that group's own usage id.
				if (isSameElementDesc(i_CounterInfo.nameInfo.key, "usage"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidDiskUsage;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "numberRead"))
				{
					// Request counts need summation, while the read and write rates below need
					// average, so the name alone does not decide the match.
					if (i_CounterInfo.rollupType == PerfSummaryType.summation)
					{
						o_CounterId = CounterId.cidDiskReadRequests;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "numberWrite"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.summation)
					{
						o_CounterId = CounterId.cidDiskWriteRequests;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "read"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidDiskReadRate;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "write"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidDiskWriteRate;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "commandsAborted"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.summation)
					{
						o_CounterId = CounterId.cidDiskCommandsAborted;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "busResets"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.summation)
					{
						o_CounterId = CounterId.cidDiskBusResets;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "totalReadLatency"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidDiskReadLatency;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "totalWriteLatency"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidDiskWriteLatency;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "commands"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.summation)
					{
						o_CounterId = CounterId.cidDiskCommandsIssued;
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			else if (isSameElementDesc(i_CounterInfo.groupInfo.key, "mem"))
			{
				if (isSameElementDesc(i_CounterInfo.nameInfo.key, "usage"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidMemUsage;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "active"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidMemActive;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "shared"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidMemShared;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "swapused"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidMemSwapUsed;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "vmmemctl"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidMemBaloon;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "overhead"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidMemOverhead;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "swapped"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidMemSwapped;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "consumed"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidMemConsumed;
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			else if (isSameElementDesc(i_CounterInfo.groupInfo.key, "net"))
			{
				if (isSameElementDesc(i_CounterInfo.nameInfo.key, "usage"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidNetUsage;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "packetsRx"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.summation)
					{
						o_CounterId = CounterId.cidNetPacketsReceived;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "packetsTx"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.summation)
					{
						o_CounterId = CounterId.cidNetPacketsTransmitted;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "received"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidNetDataReceiveRate;
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (isSameElementDesc(i_CounterInfo.nameInfo.key, "transmitted"))
				{
					if (i_CounterInfo.rollupType == PerfSummaryType.average)
					{
						o_CounterId = CounterId.cidNetDataTransmitRate;
						return true;
					}
					else
					{
						return false;
					}
				}
			}
			// Reached for any group other than sys, cpu, disk, mem and net, and for an unlisted
			// name inside cpu, disk, mem or net.
			return false;
		}

		protected bool isSameElementDesc(String i_First, String i_Second)
		{
			// String.Compare with ignoreCase uses the current culture; two nulls compare equal and
			// a null never equals a non-null string, so a missing key gives false rather than an
			// exception.
			return String.Compare(i_First, i_Second, true) == 0;
		}
	}
}
