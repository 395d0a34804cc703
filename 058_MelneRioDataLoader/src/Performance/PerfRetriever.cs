/*
 * Collects performance samples from a set of hosts and virtual machines in parallel and turns them
 * into per-entity metric series. Callers queue one PerfHostInfo per target with AddPerfQuery and
 * register moref resolvers with AddMorefDelegate, then call Load, which starts one worker thread
 * per target. Each worker builds a loader from the factory chosen by CollectionType, runs its
 * query, converts each sampled value into a one-point series tied to an entity, and merges the
 * result into the shared m_PerfData under m_PerfGuard. Load then returns the merged list and
 * clears the queued targets and resolvers, so both must be registered again before every cycle.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using MelneRio.DataProvider.Api;

namespace MelneRio.DataLoader.Performance
{
	#region PerfCollector

	public class PerfRetriever : HostErrorKeeper
	{
        #region Private Fields

        /// <summary>
        /// Filled by worker threads during Load and only touched under m_PerfGuard.
        /// </summary>
        private List<PerfEntityMetric> m_PerfData;
        /// <summary>
        /// Factory for physical host loaders; m_VmLoaderFactory is always WMI-based and used for
        /// targets of type HvVirtualMachine.
        /// </summary>
        private ILoaderFactory m_LoaderFactory;
        private ILoaderFactory m_VmLoaderFactory;
        private ConnectionHolder m_Connections;
		private bool m_ReconnectEveryCycle;

        /// <summary>
        /// Per-host time of the last sample, kept across Load calls so the next cycle can measure
        /// the real interval between samples.
        /// </summary>
        private List<HostSampleInfo> m_HostSampleInfo = new List<HostSampleInfo>();
        private object m_HostSampleInfoGuard = new object();

        /// <summary>
        /// Interval in seconds reported for a host with no earlier sample.
        /// </summary>
        private int m_Interval = 120;
        private object m_PerfGuard = new object();
        private ECollectionType m_CollectionType = ECollectionType.RPM;
        /// <summary>
        /// Counter names whose raw values are seconds and get scaled to nanoseconds;
        /// isLatencyCounter sets a name's flag to true once that counter is seen.
        /// </summary>
        private Dictionary<string, bool> m_LatencyCounters = new Dictionary<string, bool>();
        private int m_MaxPossibleInterval = 1800;
        /// <summary>
        /// Keyed by PerfHostInfo.StringId, so each target picks the resolver that maps its
        /// instances to entities.
        /// </summary>
        private Dictionary<string, GetMorefDelegate> m_MorefDelegates = new Dictionary<string, GetMorefDelegate>();
        private List<PerfHostInfo> m_ThreadContexts = new List<PerfHostInfo>();

		#endregion

        public PerfRetriever(ConnectionHolder i_Connections, IBaseLogger i_Log = null)
        {
            // Log must be set before initLoaderFactory, which writes to it.
            Log = i_Log ?? SilentLogger.Instance;
            CategoryInfo = new PerfCategoryInfo();
            m_Connections = i_Connections;
            initLoaderFactory();
            initLatencyCounters();
        }
        public IBaseLogger Log { get; set; }
        public bool ReconnectEveryCycle
        {
            set
            {
                m_ReconnectEveryCycle = value;
            }
        }
        public void AddHostErrorInfo(IHostErrorInfo i_ErrorInfo)
        {
            addHostErrorInfo(i_ErrorInfo.MoRef, (HostErrorKeeper.Status)i_ErrorInfo.Status, i_ErrorInfo.Message);
        }
        public void AddHostErrorInfo(IMoRef i_Moref, HostErrorKeeper.Status i_Status, string i_Message)
        {
            addHostErrorInfo(i_Moref, i_Status, i_Message);
        }
        public ECollectionType CollectionType
        {
            set
            {
                // The connection flags follow every set, even a repeated value, while the loader
                // factory is rebuilt only when the type changes.
                m_Connections.UseLegacyRpm = value == ECollectionType.RPM;
                m_Connections.UseRpmPdh = value == ECollectionType.PDH;
                if (value != m_CollectionType)
                {
                    m_CollectionType = value;
                    initLoaderFactory();
                }
            }
        }
        public PerfCategoryInfo CategoryInfo { get; set; }
        public int MaxPossibleInterval
        {
            set
            {
                // Zero or negative values are ignored and the previous cap, 1800 seconds by
                // default, stays.
                if (value > 0)
                {
                    m_MaxPossibleInterval = value;
                }
            }
        }
        public void AddPerfQuery(PerfHostInfo i_Context)
        {
            m_ThreadContexts.Add(i_Context);
        }
        private void initLatencyCounters()
        {
            m_LatencyCounters.Clear();

            m_LatencyCounters.Add("logicalDisk.avgDiskSecRead.average", false);
            m_LatencyCounters.Add("logicalDisk.avgDiskSecWrite.average", false);

            m_LatencyCounters.Add("physicalDisk.AvgDiskSecPerRead.average", false);
            m_LatencyCounters.Add("physicalDisk.AvgDiskSecPerWrite.average", false);

            m_LatencyCounters.Add("csvFs.readLatency.average", false);
            m_LatencyCounters.Add("csvFs.writeLatency.average", false);
            m_LatencyCounters.Add("csvFs.redirectedWriteLatency.average", false);
            m_LatencyCounters.Add("csvFs.redirectedReadLatency.average", false);
            m_LatencyCounters.Add("csvFs.ioWriteLatency.average", false);
            m_LatencyCounters.Add("csvFs.ioReadLatency.average", false);
        }
		/// <summary>
		/// Groups the counter names by their category into the query, skipping any name for which
		/// i_SkipCounter returns true. A category entry is created by the first counter that falls
		/// into it, and that counter's bool becomes TotalOnly; later counters of the same category
		/// only append their names, so with pairs (a,true) then (b,false) in one category TotalOnly
		/// stays true.
		/// </summary>
		public static void AddQueryCounters(
			Dictionary<string, bool> i_Counters,
			PerfQuery i_Query, Func<string, bool> i_SkipCounter)
		{
			foreach (KeyValuePair<string, bool> counter in i_Counters)
			{
				if (i_SkipCounter(counter.Key))
				{
					// Counter should be skipped
					continue;
				}

				PerfCategoryInfo.PerfCategory category =
					PerfCategoryInfo.GetCategory(counter.Key);
				CategoryInfo categoryInfo = null;
				if (!i_Query.Counters.TryGetValue(category, out categoryInfo))
				{
					categoryInfo = new CategoryInfo();
					i_Query.Counters.Add(category, categoryInfo);
					categoryInfo.Category = category;
					categoryInfo.TotalOnly = counter.Value;
				}
				categoryInfo.Counters.Add(counter.Key);
			}
		}
		/// <summary>
		/// Same grouping as the other overload, but filters by whole category instead of by counter
		/// name; a null set keeps every category.
		/// </summary>
		public static void AddQueryCounters(
			Dictionary<string, bool> i_Counters,
			PerfQuery i_Query, HashSet<PerfCategoryInfo.PerfCategory> i_SkippedCategories = null)
		{
			foreach (KeyValuePair<string, bool> counter in i_Counters)
			{
				PerfCategoryInfo.PerfCategory category =
					PerfCategoryInfo.GetCategory(counter.Key);
				if (i_SkippedCategories != null && i_SkippedCategories.Contains(category))
				{
					// The category should be skipped
					continue;
				}

				CategoryInfo categoryInfo = null;
				if (!i_Query.Counters.TryGetValue(category, out categoryInfo))
				{
					categoryInfo = new CategoryInfo();
					i_Query.Counters.Add(category, categoryInfo);
					categoryInfo.Category = category;
					categoryInfo.TotalOnly = counter.Value;
				}
				categoryInfo.Counters.Add(counter.Key);
			}
		}

		/// <summary>
		/// Runs one collection cycle and blocks until every worker finishes or i_Timeout expires,
		/// returning the entity metrics gathered in that time.
		/// </summary>
		public List<PerfEntityMetric> Load(int i_Timeout)
        {
            // Reset status
            ClearHostStatuses();
            // Marks every known host's sample info as deleted; hosts sampled in this cycle are
            // unmarked by updateHostSampleInfo, and the rest are dropped by deleteHostSampleInfo
            // at the end.
            clearHostSampleInfo();

            // Get performance information.
            m_PerfData = new List<PerfEntityMetric>();
            List<Thread> threads = new List<Thread>();
            foreach (PerfHostInfo hostInfo in m_ThreadContexts)
            {
                // Each target starts as an error, so a worker that throws or does not finish
                // leaves the host reported as failed.
                addHostErrorInfo(hostInfo.MoRef, HostErrorKeeper.Status.Error, "Unspecified error.");
                Thread thr = new Thread(loadHostPerformance);
                thr.Start(hostInfo);
                threads.Add(thr);
            }

            // The returned indices match m_ThreadContexts because threads were added in the same
            // order as the contexts.
            foreach (int threadIndex in Utility.WaitForThreads(threads, i_Timeout))
            {
                PerfHostInfo info = m_ThreadContexts[threadIndex];
                Log.Error($"Timeout has reached while getting performance data for {info.HostName}, vm '{info.VmDnsName}'");
                addHostErrorInfo(info.MoRef, HostErrorKeeper.Status.Error, "Timeout has reached while getting performance data.");
            }

            List<PerfEntityMetric> perfData;
            // Swapping in a fresh list means workers still running after the timeout add to a list
            // this call does not return.
            lock (m_PerfGuard)
            {
                perfData = m_PerfData;
                m_PerfData = new List<PerfEntityMetric>();
            }

            if (PerfDataPostDel != null)
            {
                PerfDataPostDel(perfData);
            }

            // Hosts not sampled in this cycle lose their previous sample time, so their next
            // sample gets the default interval.
            deleteHostSampleInfo();
            // Clean up the contexts collection
            m_ThreadContexts.Clear();
            m_MorefDelegates.Clear();

            return perfData;
        }
        public HandlePerfResultDelegate HandlePerfResultDel { get; set; }
        public AdditionalLoadDelegate AdditionalLoadDel { get; set; }
        public SkipInstanceDelegate SkipInstanceDel { get; set; }
        public PerfDataPostDelegate PerfDataPostDel { get; set; }
        /// <summary>
        /// The first resolver registered for an id wins; later ones with the same id are ignored.
        /// The default id matches the default PerfHostInfo.StringId.
        /// </summary>
        public void AddMorefDelegate(GetMorefDelegate i_Del, string i_StringId = "")
        {
            if (!m_MorefDelegates.ContainsKey(i_StringId))
            {
                m_MorefDelegates.Add(i_StringId, i_Del);
            }
        }

        #region Private Members

        /// <summary>
        /// Use this function to start the performance loading on a separate thread
        /// </summary>
        /// <param name="i_HostInfo"></param>
        private void loadHostPerformance(object i_HostInfo)
        {
            string hostName = string.Empty;
            IMoRef moRef = null;
            try
            {
                PerfHostInfo info = (PerfHostInfo)i_HostInfo;
                moRef = info.MoRef;

                // Retrieving performance data from host.
                IPerfLoader loader;
                // For a VM target the VM's DNS name is the key for the thread name, logs, sample
                // timing and connection removal; otherwise the host name is.
                if (info.MoRef.Type == "HvVirtualMachine")
                {
                    hostName = info.VmDnsName;
                    loader = m_VmLoaderFactory.CreateVmLoader(
                        Log,
                        info.HostName,
                        info.ServerCreds,
                        info.VmDnsName,
                        info.VmId,
                        info.VmCreds,
                        info.TryDirect
                    );
                }
                else
                {
                    hostName = info.HostName;
                    loader = m_LoaderFactory.CreateLoader(hostName, Log);
                }

                Utility.SetThreadName("perf_" + hostName);

                Log.Info($"Start loading performance data for object: {hostName} ({moRef.Type}:{moRef.Value})");

                PerfData data = new PerfData();
                using (new TimerLog("Perf data retrieving", Log))
                {
                    loader.Load(info.Query, data);
                }

                // Check for empty results.
                if (data.Result.Count == 0)
                {
                    Log.Warning("Performance result is empty.");
                }

                var timeNow = DateTime.UtcNow;
                // The interval is measured between this host's sample times in consecutive cycles,
                // e.g. samples 125 seconds apart give an interval of 125.
                var prevSampleTime = updateHostSampleInfo(hostName, timeNow);
                var interval = calcInterval(prevSampleTime, timeNow);

                // Called before conversion so it can add to or change data.Result, which
                // prepareDataCache reads next.
                if (AdditionalLoadDel != null)
                {
                    AdditionalLoadDel(
                        hostName,
                        info.Query,
                        data,
                        interval);
                }
                long totalSamplesProcessed = 0;
                var dataCache = prepareDataCache(data.Result, info, loader, interval, ref totalSamplesProcessed);
                var results = getResult(dataCache);

                lock (m_PerfGuard)
                {
                    foreach (PerfEntityMetric res in results)
                    {
                        // Several targets can yield the same entity (same Type and Value); their
                        // series are then concatenated into a single entry instead of adding a
                        // duplicate.
                        PerfEntityMetric e = m_PerfData.Find(x => x.Entity.Type == res.Entity.Type && x.Entity.Value == res.Entity.Value);
                        if (e == null)
                            m_PerfData.Add(res);
                        else
                        {
                            // Series holds a PerfMetricIntSeries array from getResult, which array
                            // covariance lets this cast read as object[].
                            object[] metricsList = e.Series as object[];
                            object[] newMetricsList = res.Series as object[];

                            List<object> mergedMetricsList = new List<object>();

                            if (metricsList != null)
                                mergedMetricsList.AddRange(metricsList);

                            if (newMetricsList != null)
                                mergedMetricsList.AddRange(newMetricsList);

                            e.Series = mergedMetricsList.ToArray();
                        }
                    }
                }

                addHostErrorInfo(moRef);

                Log.Info($"Performance has been loaded for: {hostName}. Samples processed: {totalSamplesProcessed}");
            } catch (COMException ex)
            {
				try
				{
					Log.Error(ex, "Failed to get performance data for object: " + hostName + ".");
					// Drops the cached connection for this name so the next cycle reconnects; the
					// nested try keeps a failure here from escaping the thread.
					m_LoaderFactory.RemoveConnection(hostName);
					addHostErrorInfo(moRef, HostErrorKeeper.Status.Error, ex.Message);
				}
				catch
				{
				}
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Failed to get performance data for object: " + hostName + ".");
                addHostErrorInfo(moRef, HostErrorKeeper.Status.Error, ex.Message);
            }
        }
        /// <summary>
        /// Returns the seconds since the previous sample of the host, capped at
        /// m_MaxPossibleInterval. With no previous sample the result is 120; a gap of 3600 seconds
        /// with the default cap gives 1800; a gap that rounds to zero or less gives 60.
        /// </summary>
        private int calcInterval(DateTime? i_PrevSampleTime, DateTime i_DateTimeNow)
        {
            int interval = m_Interval;
            if (i_PrevSampleTime != null)
            {
                interval = (int)Math.Round((i_DateTimeNow - i_PrevSampleTime.Value).TotalSeconds);
                if (interval > m_MaxPossibleInterval)
                {
                    interval = m_MaxPossibleInterval;
                }
                else if (interval <= 0)
                {
                    interval = 60;
                }
            }
            return interval;
        }
        /// <summary>
        /// Wraps each entity's series list into a PerfEntityMetric with a fresh MoRef copying the
        /// key's Type and Value.
        /// </summary>
        private List<PerfEntityMetric> getResult(Dictionary<IMoRef, List<PerfMetricIntSeries>> i_DataCache)
        {
            List<PerfEntityMetric> result = new List<PerfEntityMetric>();
            foreach (var x in i_DataCache)
            {
                var pem = new PerfEntityMetric();
                pem.Entity = new MoRef();
                pem.Entity.Type = x.Key.Type;
                pem.Entity.Value = x.Key.Value;
                pem.Series = x.Value.ToArray();
                result.Add(pem);
            }
            return result;
        }
        /// <summary>
        /// Converts loader output into one-point series grouped by entity, adding the number of
        /// values read to o_TotalSamplesProcessed. Every series of this call shares the same
        /// sampleTime and interval.
        /// </summary>
        private Dictionary<IMoRef, List<PerfMetricIntSeries>> prepareDataCache(
            Dictionary<PerfCategoryInfo.PerfCategory, List<PropData>> i_Result,
            PerfHostInfo i_Context,
            IPerfLoader i_Loader,
            int i_Interval,
            ref long o_TotalSamplesProcessed)
        {
            var sampleTime = DateTime.UtcNow;

            var dataCache = new Dictionary<IMoRef, List<PerfMetricIntSeries>>();

            // Enumerate categories
            foreach (KeyValuePair<PerfCategoryInfo.PerfCategory, List<PropData>> kvCategory in i_Result)
            {
                PerfCategoryInfo.PerfCategory category = kvCategory.Key;

                // Enumerate instances
                foreach (PropData instanceProp in kvCategory.Value)
                {
                    // An exception for one instance is logged and only that instance is lost; the
                    // loop goes on with the rest.
                    try
                    {
                        if ((SkipInstanceDel != null) && SkipInstanceDel(instanceProp.Instance, category))
                        {
                            continue;
                        }

                        GetMorefDelegate moRefDel;
                        // Without a resolver for this target's StringId no instance can be mapped,
                        // so every instance is skipped.
                        if (!m_MorefDelegates.TryGetValue(i_Context.StringId, out moRefDel) || moRefDel == null)
                        {
                            continue;
                        }

                        // The resolver may return one IMoRef, a List<IMoRef> when an instance
                        // belongs to several entities, or null; anything else is skipped.
                        object entityRaw = moRefDel(category, instanceProp.Instance, i_Context.Entities.ToArray(), i_Context.GetTargetAddress());
                        if (entityRaw == null)
                        {
                            continue;
                        }

                        List<IMoRef> entities;
                        if (entityRaw is IMoRef)
                        {
                            entities = new List<IMoRef>();
                            entities.Add((IMoRef)entityRaw);
                        }
                        else if (entityRaw is List<IMoRef>)
                        {
                            entities = (List<IMoRef>)entityRaw;
                        }
                        else
                        {
                            continue;
                        }

                        foreach (var entity in entities)
                        {
                            List<PerfMetricIntSeries> metrics = null;
                            if (!dataCache.TryGetValue(entity, out metrics))
                            {
                                metrics = new List<PerfMetricIntSeries>();
                                dataCache.Add(entity, metrics);
                            }
                            // Each property of the instance is one counter value and becomes one
                            // series.
                            foreach (KeyValuePair<string, object> kvValue in instanceProp)
                            {
                                o_TotalSamplesProcessed++;
                                // Add counter
                                string counter =
                                    category == PerfCategoryInfo.PerfCategory.VmHeartbeat ?
                                    GetVmHeartbetCounter(i_Context.Query) :
                                    i_Loader.GetCounter(category, kvValue.Key, instanceProp.Instance);

                                KeyValuePair<string, string> instinfo;
                                try                   
                                {
                                    instinfo = CategoryInfo.GetInstance(
                                        category,
                                        instanceProp.Instance,
                                        entity);
                                }
                                catch
                                {
                                    // An instance that cannot be described for this entity skips
                                    // only this value.
                                    continue;
                                }

                                long value = adjustValue(counter, kvValue.Value);

                                PerfMetricIntSeries series = GetPerfSeries(counter, instinfo.Key, instinfo.Value, value, sampleTime, i_Interval);

                                bool skipAdd = false;
                                if (HandlePerfResultDel != null)
                                {
                                    // Returning true tells this method not to add the series to
                                    // metrics.
                                    skipAdd = HandlePerfResultDel(
                                        entity,
                                        category,
                                        series.Counter,
                                        series.Instance,
                                        series.InstanceDisplayName,
                                        value,
                                        metrics,
                                        sampleTime,
                                        i_Interval);
                                }
                                if (!skipAdd)
                                {
                                    metrics.Add(series);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error(e);
                    }
                }
            }
            return dataCache;
        }
        /// <summary>
        /// Returns the counter name only when the query's heartbeat category holds exactly one; a
        /// missing category or any other count gives null.
        /// </summary>
        public static string GetVmHeartbetCounter(PerfQuery i_Query)
        {
            CategoryInfo vmhb;
            if (!i_Query.Counters.TryGetValue(PerfCategoryInfo.PerfCategory.VmHeartbeat, out vmhb))
                return null;
            if (vmhb.Counters.Count != 1)
                return null;
            return vmhb.Counters[0];
        }
        /// <summary>
        /// Latency values arrive in seconds and are multiplied by 1e9 into nanoseconds before
        /// truncation, e.g. 0.005 becomes 5000000; other values are only truncated to long.
        /// </summary>
        private long adjustValue(string i_Counter, object i_Value)
        {
            long value = 0;
            if (isLatencyCounter(i_Counter))
            {
                value = (long)(Convert.ToDouble(i_Value) * 1000 *  /* sec->ms */ 1000 *    /* ms->mks */  1000); /* mks->ns */
            }
            else
            {
                value = (long)Convert.ToDouble(i_Value);
            }

            return value;
        }
        /// <summary>
        /// Builds a series holding one value with its timestamp and interval at index 0 of three
        /// parallel arrays.
        /// </summary>
        public static PerfMetricIntSeries GetPerfSeries(
			string i_Counter,
			string i_Instance,
			string i_InstanceDisplay,
			long i_Value,
			DateTime i_SampleTime,
			int i_Interval)
        {
            PerfMetricIntSeries series = new PerfMetricIntSeries
            {
                Counter = i_Counter,
                Instance = i_Instance,
                InstanceDisplayName = i_InstanceDisplay
            };

            // Source values could be different for different sample times
            series.Values = new long[] { i_Value };
            series.Timestamps = new DateTime[] { i_SampleTime };
            series.Intervals = new int[] { i_Interval };

            return series;
        }
        public static void DumpPerfSeries(PerfMetricIntSeries i_Series)
        {
            var values = i_Series.Values;
            var stampes = i_Series.Timestamps;
            var intervals = i_Series.Intervals;

            for (int i = 0; i < values.Length; ++i)
            {
            }
        }
        private bool isLatencyCounter(string i_CounterName)
        {
            bool isLatency = m_LatencyCounters.ContainsKey(i_CounterName);
            if (isLatency)
            {
                 m_LatencyCounters[i_CounterName] = true; 
            }
            return isLatency;
        }
        /// <summary>
        /// Picks the host loader factory from m_CollectionType: WMI gets a WMI creator, the RPM
        /// variants and unknown types get an RPM creator, with its flag set only for InternalWMI.
        /// </summary>
        private void initLoaderFactory()
        {
            m_VmLoaderFactory = new WmiLoaderCreator(m_Connections);
            switch (m_CollectionType)
            {
                case ECollectionType.WMI:
                    {
                        Log.Info("Creating WMI performance loader factory.");
                        m_LoaderFactory = new WmiLoaderCreator(m_Connections);
                        break;
                    }
                case ECollectionType.AUTO:
                case ECollectionType.PDH:
                case ECollectionType.RPM:
                case ECollectionType.InternalWMI:
                    {
                        Log.Info($"Creating RPM({m_CollectionType}) performance loader factory.");
                        m_LoaderFactory = new RpmLoaderCreator(m_Connections, m_CollectionType == ECollectionType.InternalWMI);
                        break;
                    }
                default:
                    {
                        Log.Info("Unknown performance collection type. Creating RPM performance loader factory.");
                        m_LoaderFactory = new RpmLoaderCreator(m_Connections, false);
                        break;
                    }
            }
        }

        private void clearHostSampleInfo()
        {
            m_HostSampleInfo.ForEach(i_Info => i_Info.IsDeleted = true);
        }
        private void deleteHostSampleInfo()
        {
            m_HostSampleInfo.RemoveAll(i_Info => i_Info.IsDeleted == true);
        }

        /// <summary>
        /// Finds the host's entry by name or creates one, marks it as seen in this cycle and stores
        /// the new time, returning the earlier time or null for a host seen for the first time.
        /// Workers call this at the same time, hence the lock.
        /// </summary>
        private DateTime? updateHostSampleInfo(string i_Host, DateTime i_SampleTime)
        {
            DateTime? prevSampleTime = null;

            lock (m_HostSampleInfoGuard)
            {
                HostSampleInfo info = null;
                foreach (var hostInfo in m_HostSampleInfo)
                {
                    if (hostInfo.HostName == i_Host)
                    {
                        info = hostInfo;
                        break;
                    }
                }

                if (info == null)
                {
                    info = new HostSampleInfo { HostName = i_Host };
                    m_HostSampleInfo.Add(info);
                }
                else
                {
                    prevSampleTime = info.LastSampleTime;
                }

                info.IsDeleted = false;
                info.LastSampleTime = i_SampleTime;
            }
            return prevSampleTime;
        }

        #endregion

        /// <summary>
        /// Describes one target of a collection cycle: for a VM, HostName is the hosting server and
        /// VmDnsName the guest.
        /// </summary>
        public class PerfHostInfo
        {
            #region Public Members

            public IMoRef MoRef;
            public string HostName = string.Empty;
            public string VmDnsName = string.Empty;
            public string VmId = string.Empty;
            public NetworkCredential ServerCreds;
            public NetworkCredential VmCreds;
            public bool TryDirect;
            public PerfQuery Query;
            /// <summary>
            /// Passed to the moref resolver as the candidate entities for this target's instances.
            /// </summary>
            public List<IMoRef> Entities = new List<IMoRef>();
            public string StringId = string.Empty;

            #endregion

            /// <summary>
            /// The resolver gets the VM's DNS name when one is set, otherwise the host name.
            /// </summary>
            public string GetTargetAddress()
            {
                if (!string.IsNullOrEmpty(VmDnsName))
                {
                    return VmDnsName;
                }
                return HostName;
            }
        }
        /// <summary>
        /// Sample timing for one host name; IsDeleted marks an entry that Load will remove if the
        /// host is not sampled again in the cycle.
        /// </summary>
        class HostSampleInfo
        {
            #region Public Members
            public string HostName;
            public DateTime LastSampleTime;
            public bool IsDeleted;
            #endregion
        }

        public delegate void AdditionalLoadDelegate(string i_HostName, PerfQuery i_Query, PerfData i_Performance, int i_Interval);
        public delegate object GetMorefDelegate(PerfCategoryInfo.PerfCategory i_Category, string i_FullInstance, IMoRef[] i_Entities, string i_ServerName);
        public delegate bool HandlePerfResultDelegate(IMoRef i_Moref, PerfCategoryInfo.PerfCategory i_Category, string i_Counter, string i_Instance, string i_InstanceDisplay, long i_Value, List<PerfMetricIntSeries> i_SeriesList, DateTime i_SampleTime, int i_Interval);
        public delegate void PerfDataPostDelegate(List<PerfEntityMetric> i_SeriesList);
        public delegate bool SkipInstanceDelegate(string i_InstanceName, PerfCategoryInfo.PerfCategory i_Category);
    }
	#endregion

}
