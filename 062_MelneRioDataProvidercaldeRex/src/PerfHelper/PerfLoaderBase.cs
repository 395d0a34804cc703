/*
 * Turns entity and counter query specs into batched performance queries against the server's
 * performance manager, and converts the CSV replies into per-entity integer series. The
 * constructor reads the server's historical intervals once, so a connection whose interval
 * settings are unusable fails at construction. Realtime loading builds one counter filter per
 * entity type and caches a provider summary per entity type. It then sends specs in batches of the
 * entity limit. Historical loading clips each request to the time windows of the retained
 * intervals and queries each window at its own sampling period, oldest window first. Subclasses
 * implement the two public load methods, and the protected Impl methods hold the shared work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;
using MoRef = MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap.MoRef;
using Vim = Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper;

abstract partial class PerfLoaderBase
{
    private readonly Connection _connection;
    private readonly int _maxEntitiesInPerfQuery;
    private readonly int _maxCountersInPerfQuery;
    private readonly Vim::ManagedObjectReference _vimPerfManager;
    /// <summary>
    /// Shared counter map keyed by the server's numeric counter key. It is used both to build
    /// filters and to resolve counters in replies, so a counter missing from it is neither
    /// requested by default nor reported.
    /// </summary>
    private readonly Dictionary<int, CounterInfo> _vim2MonitorFullCounterMap;

    /// <summary>
    /// Provider summary cache keyed by the entity type string, filled lazily by
    /// GetEntityPerfProvider under a lock on this dictionary.
    /// </summary>
    private readonly Dictionary<string, Vim::PerfProviderSummary> _entityType2PerfProvider =
        [];

    /// <summary>
    /// After LoadHistoricalPerfIntervals, holds the intervals sorted by sampling period, with
    /// strictly increasing lengths.
    /// </summary>
    private Vim::PerfInterval[] _perfIntervals;
    protected ServiceImpl Service;

    protected PerfLoaderBase(ServiceImpl service, Connection connection,
        Dictionary<int, CounterInfo> vim2MonitorFullCounterMap,
        int maxEntitiesInPerfQuery, int maxCountersInPerfQuery)
    {
        Service = service;
        _connection = connection;
        _vim2MonitorFullCounterMap = vim2MonitorFullCounterMap;
        _maxEntitiesInPerfQuery = maxEntitiesInPerfQuery;
        // Non-positive limits fall back to defaults: 300 entities per query and 1 counter.
        if (_maxEntitiesInPerfQuery <= 0)
            _maxEntitiesInPerfQuery = 300;

        _maxCountersInPerfQuery = maxCountersInPerfQuery;
        if (_maxCountersInPerfQuery <= 0)
            _maxCountersInPerfQuery = 1;

        _vimPerfManager = _connection.VimSic.perfManager;
        // Reads the intervals during construction; an invalid reply throws from here, so no loader
        // exists without intervals.
        LoadHistoricalPerfIntervals();
    }

    #region abstract methods

    public abstract List<PerfEntityMetric> LoadRealtimeMetrics(IPerfQuerySpecByTime[] objects,
        IPerfCounterQuerySpec[] counters, int desiredInterval, object cancelEventHandle,
        int timeoutSec, out IHostErrorInfo[] hostErrorInfos);

    public abstract List<PerfEntityMetric> LoadHistoricalMetrics(IPerfQuerySpecByTime[] objects,
        IPerfCounterQuerySpec[] counters, int interval, object cancelEventHandle,
        int timeoutSec);

    #endregion

    #region class helper methods

    /// <summary>
    /// Pairs one historical interval with the request specs already clipped to that interval's time
    /// window.
    /// </summary>
    protected class HistQuerySpecWithIntervals
    {
        public readonly Vim::PerfInterval Interval;
        public readonly IList<IPerfQuerySpecByTime> Objects = [];

        public HistQuerySpecWithIntervals(Vim::PerfInterval interval)
        {
            Interval = interval;
        }
    }

    protected class PerfIntervalComparer : IComparer<Vim::PerfInterval>
    {
        public static readonly PerfIntervalComparer Instance = new();

        public int Compare(Vim::PerfInterval x, Vim::PerfInterval y)
        {
            // Orders by sampling period ascending; e.g. periods 20 and 300 give -280, so 20 sorts
            // first.
            return x.samplingPeriod - y.samplingPeriod;
        }
    }

    #endregion

    #region counter map methods

    /// <summary>
    /// Linear scan over the whole counter map that returns the first entry whose string id equals
    /// the requested one, or null if none does, so the cost grows with the map size for each
    /// counter spec.
    /// </summary>
    private KeyValuePair<int, CounterInfo>? TryMapCylenoToVimCounter(string cylenoId)
    {
        foreach (var i in _vim2MonitorFullCounterMap)
            if (i.Value.CylenoStringId == cylenoId)
                return i;

        return null;
    }

    #endregion

    #region querying helper methods

    /// <summary>
    /// With null specs, every counter in the map is requested with instance "*", whatever the
    /// entity type. Otherwise only specs for the given type whose ids resolve in the map are kept,
    /// so the result can be empty. TotalOnly asks for the empty instance name instead of "*".
    /// </summary>
    private Vim::PerfMetricId[] CreateCounterFilter(IPerfCounterQuerySpec[] counterQuerySpecs,
        string moRefType)
    {
        if (counterQuerySpecs == null)
        {
            var filter = new Vim::PerfMetricId[_vim2MonitorFullCounterMap.Keys.Count];
            var i = 0;
            foreach (var key in _vim2MonitorFullCounterMap.Keys)
            {
                filter[i] = new Vim::PerfMetricId { counterId = key, instance = "*" };
                i++;
            }
            return filter;
        }

        var filterList = new List<Vim::PerfMetricId>(counterQuerySpecs.Length);
        foreach (var querySpec in counterQuerySpecs)
        {
            if (querySpec.MorefType != moRefType)
                continue;

            var vimCounter = TryMapCylenoToVimCounter(querySpec.CounterId);
            if (vimCounter == null)
                continue;

            var newMetric = new Vim::PerfMetricId
            {
                counterId = vimCounter.Value.Key,
                instance = querySpec.TotalOnly ? "" : "*"
            };

            filterList.Add(newMetric);
        }
        return filterList.ToArray();
    }

    protected List<PerfEntityMetric> LoadRealtimeMetricsImpl(IPerfQuerySpecByTime[] objects,
        IPerfCounterQuerySpec[] counters, int desiredInterval, TimeSpan timeout)
    {
        var result = new List<PerfEntityMetric>();

        var querySpecList = new List<Vim::PerfQuerySpec>();

        var vmMetricIdFilter = CreateCounterFilter(counters, "VirtualMachine");
        var hostMetricIdFilter = CreateCounterFilter(counters, "HostSystem");

        // Nothing to ask for either type, so there is no server call and no time sync.
        if ((vmMetricIdFilter == null || vmMetricIdFilter.Length == 0) &&
            (hostMetricIdFilter == null || hostMetricIdFilter.Length == 0))
            return result;

        // Syncs the client/server clock offset before each spec's UTC times are converted with
        // ToServerTime.
        Service.SyncTimeDifference();
        var entityCounter = 0;

        foreach (var entityQuerySpec in objects)
        {
            // Entities whose type provider does not support current stats are skipped silently.
            var provider = GetEntityPerfProvider(entityQuerySpec.Entity);
            if (!provider.currentSupported)
                continue;

            // A positive desiredInterval wins, while zero or negative uses the provider's refresh
            // rate. Replies are requested as CSV, which LoadAndAppendMetricsToResults expects.
            var querySpec = new Vim::PerfQuerySpec
            {
                entity = MoRef.CreateVimMoRef(entityQuerySpec.Entity),
                startTime = Service.ToServerTime(entityQuerySpec.StartTimeUtc),
                startTimeSpecified = true,
                endTime = Service.ToServerTime(entityQuerySpec.EndTimeUtc),
                endTimeSpecified = true,
                intervalId = desiredInterval > 0 ? desiredInterval : provider.refreshRate,
                intervalIdSpecified = true,
                format = "csv"
            };

            // Only VM and host entities get a filter; the default continue moves on to the next
            // entity, not just out of the switch.
            switch (querySpec.entity.type)
            {
                case "VirtualMachine":
                    querySpec.metricId = vmMetricIdFilter;
                    break;
                case "HostSystem":
                    querySpec.metricId = hostMetricIdFilter;
                    break;
                default:
                    continue;
            }

            // An entity whose type filter came out empty is skipped rather than sent.
            if (querySpec.metricId == null || querySpec.metricId.Length == 0)
                continue;

            querySpecList.Add(querySpec);
            entityCounter++;
            // Flushes a batch once it holds _maxEntitiesInPerfQuery specs; e.g. with a limit of
            // 300 and 650 usable entities, the server sees batches of 300 and 300 here, then 50
            // from the final call.
            if (entityCounter < _maxEntitiesInPerfQuery || querySpecList.Count == 0)
                continue;

            LoadAndAppendMetricsToResults(querySpecList.ToArray(), result, timeout);
            querySpecList.Clear();
            entityCounter = 0;
        }

        // Sends the remainder; an empty list returns from LoadMetrics without a server call.
        LoadAndAppendMetricsToResults(querySpecList.ToArray(), result, timeout);

        return result;
    }

    /// <summary>
    /// Empty input leaves startTime at DateTime.MaxValue and endTime at DateTime.MinValue.
    /// </summary>
    protected static void GetOverallQueryPeriod(IList<IPerfQuerySpecByTime> objects,
        out DateTime startTime, out DateTime endTime)
    {
        startTime = DateTime.MaxValue;
        endTime = DateTime.MinValue;

        foreach (var query in objects)
        {
            if (startTime > query.StartTimeUtc) startTime = query.StartTimeUtc;
            if (endTime < query.EndTimeUtc) endTime = query.EndTimeUtc;
        }
    }

    /// <summary>
    /// Clips a request to the window [intervalStartTime, intervalEndTime). A request that only
    /// touches a window edge does not overlap and yields false. E.g. a request from 10 to 50 with a
    /// window from 40 to 100 becomes 40 to 50.
    /// </summary>
    protected static bool MakeQuerySpecInHistInterval(IPerfQuerySpecByTime query,
        DateTime intervalStartTime, DateTime intervalEndTime,
        out IPerfQuerySpecByTime intervalQuerySpec)
    {
        if (query.EndTimeUtc <= intervalStartTime || query.StartTimeUtc >= intervalEndTime)
        {
            intervalQuerySpec = null;
            return false;
        }

        intervalQuerySpec = new PerfQuerySpecByTime
        {
            Entity = query.Entity,
            StartTimeUtc = intervalStartTime <= query.StartTimeUtc
                ? query.StartTimeUtc
                : intervalStartTime,
            EndTimeUtc = intervalEndTime < query.EndTimeUtc ? intervalEndTime : query.EndTimeUtc
        };
        return true;
    }

    protected List<PerfEntityMetric> LoadHistoricalMetricsImpl(IPerfQuerySpecByTime[] objects,
        IPerfCounterQuerySpec[] counters, int interval, TimeSpan timeout)
    {
        if (objects == null || objects.Length == 0)
            return [];

        #region distrubute queries by intervals

        // All windows are measured back from this one captured time, so every interval shares the
        // same reference point.
        var utcNow = DateTime.UtcNow;
        GetOverallQueryPeriod(objects, out _, out var overallEndTime);
        var queryIntervals = new List<HistQuerySpecWithIntervals>();

        var historicalIntervalLength = new TimeSpan();
        foreach (var intervalInfo in _perfIntervals)
        {
            // Each interval covers from now minus its length up to now minus the last used
            // interval's length. E.g. lengths of 100 s and 1000 s give windows now-100..now and
            // now-1000..now-100, and a request from now-500 to now-50 is split into
            // now-100..now-50 and now-500..now-100.
            var startIntervalTime = utcNow - new TimeSpan(0, 0, intervalInfo.length);
            // An interval whose window begins at or after the latest requested end holds none of
            // the request. Skipping it leaves historicalIntervalLength unchanged.
            if (overallEndTime <= startIntervalTime)
                continue;

            var endIngervalTime = utcNow - historicalIntervalLength;
            historicalIntervalLength = new TimeSpan(0, 0, intervalInfo.length);

            var intervalQueries = new HistQuerySpecWithIntervals(intervalInfo);
            foreach (var query in objects)
            {
                if (!MakeQuerySpecInHistInterval(query, startIntervalTime, endIngervalTime, out var spec))
                    continue;

                intervalQueries.Objects.Add(spec);
            }

            // Inserting at the front puts longer, older windows first, so results come out oldest
            // first.
            if (intervalQueries.Objects.Count > 0)
                queryIntervals.Insert(0, intervalQueries);
        }

        #endregion

        var result = new List<PerfEntityMetric>(objects.Length);
        foreach (var queryInInterval in queryIntervals)
        {
            // Each window is queried at its own interval's sampling period.
            var resultInInterval = LoadHistoricalMetricsHelper(queryInInterval.Objects, counters,
                queryInInterval.Interval.samplingPeriod, timeout);
            result.AddRange(resultInInterval);
        }

        return result;
    }

    #endregion

    #region auxiliary methods

    /// <summary>
    /// Reads the historicalInterval property, sorts it by sampling period, then keeps only
    /// intervals whose length exceeds every earlier kept one. E.g. (period 20, length 100), (300,
    /// 50) and (1800, 1000) keep the first and third.
    /// </summary>
    protected void LoadHistoricalPerfIntervals()
    {
        var filter = new Vim::PropertyFilterSpec
        {
            objectSet = [new Vim::ObjectSpec { obj = _vimPerfManager }],
            propSet =
            [
                new Vim::PropertySpec
                {
                    all = true,
                    type = _vimPerfManager.type,
                    pathSet = ["historicalInterval"]
                }
            ]
        };

        Log.Instance.Info("Retrieving performance manager historical intervals settings");
        var results = _connection.SoapService.RetrieveProperties(
            _connection.VimSic.propertyCollector, [filter]);
        // Any missing level in the reply, or a value of another type, yields null and takes the
        // error path.
        _perfIntervals = results?[0]?.propSet?[0]?.val as Vim::PerfInterval[];
        if (_perfIntervals == null)
        {
            // The raw reply is logged as indented JSON before E_INVALIDARG is thrown.
            var serializedResults = JsonConvert.SerializeObject(results, Formatting.Indented);
            Log.Instance.Error("Received invalid performance manager historical intervals settings: "
                               + serializedResults);
            throw new MelneRio.Net.HResultException(
                "Invalid performance manager historical intervals settings",
                MelneRio.Enums.ErrorCode.E_INVALIDARG);
        }

        Array.Sort(_perfIntervals, PerfIntervalComparer.Instance);

        var intervalList = new List<Vim::PerfInterval>();
        var maxLen = 0;
        foreach (var interval in _perfIntervals)
            if (interval.length > maxLen)
            {
                maxLen = interval.length;
                intervalList.Add(interval);
            }

        _perfIntervals = intervalList.ToArray();
    }

    /// <summary>
    /// Converts sample timestamps to UTC in place. Entries that are not PerfEntityMetric, or that
    /// have no sample info, are left as they are.
    /// </summary>
    protected void PrepareResult(IList<Vim::PerfEntityMetricBase> metrics)
    {
        foreach (var metricBase in metrics)
        {
            if (metricBase is not Vim::PerfEntityMetric metric || metric.sampleInfo == null)
                continue;

            foreach (var sample in metric.sampleInfo)
                sample.timestamp = sample.timestamp.ToUniversalTime();
        }
    }

    /// <summary>
    /// The first entity of each type decides the cached summary for all later entities of that
    /// type. The server call runs while the lock is held, so concurrent callers for any type wait
    /// for it.
    /// </summary>
    protected Vim::PerfProviderSummary GetEntityPerfProvider(IMoRef entity)
    {
        Vim::PerfProviderSummary result;

        lock (_entityType2PerfProvider)
        {
            if (!_entityType2PerfProvider.TryGetValue(entity.Type, out result))
            {
                result = _connection.SoapService.QueryPerfProviderSummary(
                    _connection.VimSic.perfManager,
                    MoRef.CreateVimMoRef(entity));
                _entityType2PerfProvider.Add(entity.Type, result);
            }
        }

        return result;
    }

    protected Vim::PerfEntityMetricBase[] LoadMetrics(Vim::PerfQuerySpec[] querySpec, TimeSpan timeout)
    {
        // Zero specs return an empty array without a server call.
        if (querySpec.Length == 0)
            return Array.Empty<Vim::PerfEntityMetricBase>();

        return _connection.SoapService.QueryPerf(_connection.VimSic.perfManager, querySpec, timeout);
    }

    /// <summary>
    /// Parses each CSV entity reply into one PerfEntityMetric appended to result. Cast throws if
    /// any reply entry is not the CSV type, and int.Parse, long.Parse and DateTime.Parse throw on
    /// malformed fields, which ends the whole batch.
    /// </summary>
    protected void LoadAndAppendMetricsToResults(Vim::PerfQuerySpec[] querySpec,
        IList<PerfEntityMetric> result, TimeSpan timeout)
    {
        var perfMetrics = LoadMetrics(querySpec, timeout);
        if (perfMetrics == null)
            return;

        foreach (var perfMetricCsv in perfMetrics.Cast<Vim::PerfEntityMetricCSV>())
        {
            // An entity without values adds no entry at all.
            if (perfMetricCsv.value == null)
                continue;

            // sampleInfoCSV alternates interval and timestamp; e.g. "a,ta,b,tb" gives two samples.
            var sampleInfo = perfMetricCsv.sampleInfoCSV.Split(',');
            // sample info must be even in length and
            // have at least two items to be able to build any sample info
            if (sampleInfo.Length <= 1 || sampleInfo.Length % 2 != 0)
                continue;

            var sampleInfoLength = sampleInfo.Length / 2;
            var timestamps = new DateTime[sampleInfoLength];
            var intervals = new int[sampleInfoLength];

            for (var i = 0; i < sampleInfoLength; i++)
            {
                // Pair i sits at positions 2i and 2i+1.
                var ii = i * 2;
                intervals[i] = int.Parse(sampleInfo[ii]);
                timestamps[i] =
                    Service.ToLocalTime(DateTime.Parse(sampleInfo[ii + 1]).ToUniversalTime());
            }

            // Every series of this entity shares the same intervals and timestamps arrays.
            var seriesLength = perfMetricCsv.value.Length;
            var seriesList = new List<PerfMetricIntSeries>(seriesLength);

            for (var i = 0; i < seriesLength; i++)
            {
                var valueInstance = perfMetricCsv.value[i];
                var values = valueInstance.value.Split(',');
                var valuesLength = values.Length;

                // Values of counters absent from the map are dropped after splitting but before
                // parsing.
                if (!_vim2MonitorFullCounterMap.TryGetValue(valueInstance.id.counterId,
                        out var counterInfo))
                    continue;

                var val = new long[valuesLength];
                for (var j = 0; j < valuesLength; j++)
                    val[j] = long.Parse(values[j]);

                // skip 'network utilization on vm net bus' - not supported capability
                if (perfMetricCsv.entity.type == "VirtualMachine")
                    if (counterInfo.CylenoStringId.StartsWith("net.", StringComparison.Ordinal) &&
                        valueInstance.id.instance.StartsWith("vmnic", StringComparison.Ordinal))
                        continue;

                // The display name is resolved before the datastore check because that check looks
                // the datastore up by this name.
                var series = new PerfMetricIntSeries
                {
                    Instance = valueInstance.id.instance,
                    InstanceDisplayName = GetInstanceDisplayName(perfMetricCsv.entity,
                        counterInfo.VimInfo.groupInfo.key, valueInstance.id.instance)
                };

                // Skipping unmounted datastores connected to host
                // when collecting 'Datastore Total Read/Write Latency' counter settings.
                if (counterInfo.CylenoStringId.Equals("datastore.totalReadLatency.average",
                        StringComparison.Ordinal) ||
                    counterInfo.CylenoStringId.Equals("datastore.totalWriteLatency.average",
                        StringComparison.Ordinal))
                {
                    var datastore =
                        Service.EntityManager.FindDatastoreByName(series.InstanceDisplayName);
                    // Only datastores found with type PMEM are skipped; unknown names keep the
                    // series.
                    if (datastore != null && datastore.DatastoreType == DsType.PMEM)
                        continue;
                }

                series.Counter = counterInfo.CylenoStringId;
                series.Intervals = intervals;
                series.Timestamps = timestamps;

                switch (counterInfo.CylenoStringId)
                {
                    // some old(4.0/4.1) platforms mark
                    // unexisting disk latensies as too-big numbers
                    case "datastore.totalReadLatency.average":
                    case "datastore.totalWriteLatency.average":
                    case "disk.maxTotalLatency.latest":
                    case "virtualDisk.totalReadLatency.average":
                    case "virtualDisk.totalWriteLatency.average":
                    case "datastore.maxTotalLatency.latest":
                    {
                        // The threshold is 30*60*1000 = 1,800,000, and each value above it becomes
                        // -1; e.g. 2,000,000 turns into -1 while 1,800,000 stays.
                        const long MaxLatencyValue = 30 * 60 * 1000;
                        for (int j = 0, vallen = val.Length; j < vallen; j++)
                            if (val[j] > MaxLatencyValue)
                                val[j] = -1;

                        break;
                    }
                }

                series.Values = val;

                seriesList.Add(series);
            }

            // An entity whose series were all skipped is still added, with an empty Series array.
            var entityMetric = new PerfEntityMetric
            {
                Entity = MoRef.CreateMoRef(perfMetricCsv.entity),
                Series = seriesList.ToArray()
            };

            result.Add(entityMetric);
        }
    }

    /// <summary>
    /// Only the disk, datastore and storagePath groups are mapped, through the host that owns the
    /// entity. Other groups, or no host found, return the raw instance name.
    /// </summary>
    protected string GetInstanceDisplayName(Vim::ManagedObjectReference entity,
        string vimCounterGroupName, string instanceName)
    {
        if (vimCounterGroupName == "disk")
        {
            var host = FindEntityHost(entity);
            if (host != null)
                return host.MapDiskName(instanceName);
        }
        else if (vimCounterGroupName == "datastore")
        {
            var host = FindEntityHost(entity);
            if (host != null)
                return host.MapDatastoreInstanceName(instanceName);
        }
        else if (vimCounterGroupName == "storagePath")
        {
            var host = FindEntityHost(entity);
            if (host != null)
                return host.MapSAdpaterInstanceName(instanceName);
        }

        return instanceName;
    }

    /// <summary>
    /// A VM resolves to its host through its HostSystem reference and a host resolves to itself;
    /// any other type gives null.
    /// </summary>
    protected HostSystem FindEntityHost(Vim::ManagedObjectReference entity)
    {
        HostSystem result = null;
        if (entity.type == "VirtualMachine")
        {
            // The cast throws if the entity found is not a VirtualMachine; a vm that is not found
            // leaves the result null.
            var vm = (VirtualMachine)Service.EntityManager.FindEntity(entity);
            if (vm != null)
                result = Service.EntityManager.FindEntity(vm.HostSystem) as HostSystem;
        }
        else if (entity.type == "HostSystem")
        {
            result = Service.EntityManager.FindEntity(entity) as HostSystem;
        }

        return result;
    }

    #endregion
}
