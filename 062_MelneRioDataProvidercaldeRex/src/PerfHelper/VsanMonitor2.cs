/*
 * Collects vSAN host and VM performance counters from a separate vSAN health SOAP endpoint and
 * buffers them per entity until callers read them. collectImpl picks a time window that starts at
 * the last sample time it saw, with a 50-minute cap, and groups eligible hosts and VMs from the
 * entity cache by their vSAN cluster. For each cluster, CollectClusterPerf sends batched
 * per-entity query specs, ConvertHostResult parses the CSV replies into series, and MergeResult
 * appends only newer samples into _resultBuffer. GetPerformance copies buffered samples up to its
 * endTime and then drops samples older than one hour. Both the merge and the read hold
 * _resultLock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using MelneRio.NetSec.Wcf;
using MelneRio.NetSec.Wcf.Evteto;
using SelvoVio;
using Evteto.Calderex.Vim;
using Log = MelneRio.DataProvider.caldeRex.Log;
using PerfMetricIntSeries = MelneRio.DataProvider.Api.PerfMetricIntSeries;

namespace MelneRio.DataProvider.caldeRex.PerfHelper;

/// <summary>
/// A monitor whose base receives the name "vSan2" and a five-minute interval. It keeps a lazily
/// created vSAN client in _vsanService and accumulated samples in _resultBuffer.
/// </summary>
internal class VsanMonitor2 : MonitorBase, IVsanMonitor, IDisposable
{
    /// <summary>
    /// Holds one cluster's query window and the entities to query in it. Hosts are keyed by vSAN
    /// node UUID and VMs by instance UUID, with ordinal comparison, so a repeated UUID keeps the
    /// last entity added.
    /// </summary>
    private class ClusterQuerySpec(ManagedObjectReference clusterMoRef, DateTime startTime, DateTime endTime)
    {
        public readonly ManagedObjectReference ClusterMoRef = clusterMoRef;
        public readonly DateTime StartTime = startTime;
        public readonly DateTime EndTime = endTime;
        public readonly Dictionary<string, HostSystem> Hosts = new(StringComparer.Ordinal);
        public readonly Dictionary<string, VirtualMachine> Vms = new(StringComparer.Ordinal);
    }

    /// <summary>
    /// Holds one counter's samples for one entity, in the order the vSAN reply listed them.
    /// ConvertHostResult always passes empty strings for the instance and its display name.
    /// </summary>
    private class PerfSeriesInternal(string counter, string instance, string instanceDisplay)
    {
        public class Sample(DateTime timestamp, int interval, long value)
        {
            public readonly DateTime Timestamp = timestamp;
            public readonly int Interval = interval;
            public readonly long Value = value;
        }

        public readonly string Counter = counter;

        public readonly string Instance = instance;

        public readonly string InstanceDisplay = instanceDisplay;

        public readonly List<Sample> Samples = [];
    }

    /// <summary>
    /// Prefix of a VM entity reference id. The full id is this text, a colon, then the VM instance
    /// UUID.
    /// </summary>
    private const string VmEntityRefSpec = "virtual-machine";

    /// <summary>
    /// Fixed managed object reference of the performance manager, passed as the target of every
    /// VsanPerfQueryPerf call.
    /// </summary>
    private readonly ManagedObjectReference _vsanPerfManMoRef = new() { type = "VsanPerformanceManager", Value = "vsan-performance-manager" };

    private readonly ServiceImpl _service;

    private readonly Connection _connection;

    /// <summary>
    /// Applied to the open, send, receive and close timeouts of the vSAN binding in
    /// CreateVsanConnection.
    /// </summary>
    private readonly TimeSpan _timeout = TimeSpan.FromMinutes(10);

    /// <summary>
    /// Upper bound on a query window. It also sets the window used on the first collection.
    /// </summary>
    private readonly TimeSpan _maxQueryInterval = TimeSpan.FromMinutes(50);

    /// <summary>
    /// Buffered samples older than this, measured from the current UTC time, are dropped by
    /// GetPerformance.
    /// </summary>
    private readonly TimeSpan _sampleKeepInterval = TimeSpan.FromHours(1);

    /// <summary>
    /// Batch size for query specs in one request. A zero setting is replaced by 100 in the
    /// constructor.
    /// </summary>
    private readonly uint _maxSpecsInQuery = (uint)MonitorServiceSettings.VsanMaxSpecsInQuery;

    /// <summary>
    /// Prefix of a host entity reference id, taken from settings. Like the VM prefix, it is joined
    /// to the host's vSAN node UUID with a colon.
    /// </summary>
    private readonly string _hostEntityRefSpec = MonitorServiceSettings.VsanHostEntityRef;

    /// <summary>
    /// vSAN labels queried for hosts. SetCounters replaces this array, and an empty array makes
    /// CollectClusterPerf build no host specs.
    /// </summary>
    private string[] _hostCountersSpec = ["iopsRead", "iopsWrite", "throughputRead", "throughputWrite", "latencyAvgRead", "latencyAvgWrite"];

    /// <summary>
    /// vSAN labels queried for VMs. Unlike the host labels, the latency labels here have no "Avg".
    /// </summary>
    private string[] _vmCountersSpec = ["iopsRead", "iopsWrite", "throughputRead", "throughputWrite", "latencyRead", "latencyWrite"];

    /// <summary>
    /// Null until EnsureConnected creates the client. It is set back to null after a failed
    /// collection or on dispose, so the next run builds a new client.
    /// </summary>
    private VsanhealthPortType? _vsanService;

    /// <summary>
    /// MinValue means no sample has been seen yet. Otherwise it holds the latest sample timestamp
    /// from a collection and becomes the start of the next window.
    /// </summary>
    private DateTime _lastEndTime = DateTime.MinValue;

    private readonly object _resultLock = new();


    /// <summary>
    /// Per-entity buffered series, filled by CollectClusterPerf and read and pruned by
    /// GetPerformance. Access it only under _resultLock.
    /// </summary>
    private readonly Dictionary<IMoRef, List<PerfSeriesInternal>> _resultBuffer = new();

    private static readonly TimeSpan UpdateInterval = TimeSpan.FromMinutes(5);

    public VsanMonitor2(ServiceImpl service, Connection connection) : base("vSan2", (int)UpdateInterval.TotalMilliseconds, false)
    {
        _service = service;
        _connection = connection;

        // The field is unsigned, so this check only catches zero. Falling back to 100 keeps
        // SplitToSubLists from dividing by zero.
        if (_maxSpecsInQuery <= 0)
        {
            _maxSpecsInQuery = 100;
        }
    }

    ~VsanMonitor2()
    {
        // The finalizer only drops the client reference.
        DisposeImpl();
    }

    public override void Dispose()
    {
        base.Dispose();
        DisposeImpl();
        // DisposeImpl has already run here, so the finalizer is suppressed to avoid running it a
        // second time.
        GC.SuppressFinalize(this);
    }

    private void DisposeImpl()
    {
        try
        {
            // Only the reference is dropped; nothing in this method closes the client.
            _vsanService = null;
        }
        catch
        { }
    }

    /// <summary>
    /// Turns external counter ids into vSAN labels, the reverse of HostCounterLabelToStringId and
    /// VmCounterLabelToStringId. Ids not in the switch are ignored, and the sets remove duplicates.
    /// For example, input "vw.host.vsan.read.average" and "vw.vm.vsan.read.average" gives host
    /// ["throughputRead"] and VM ["throughputRead"].
    /// </summary>
    public void SetCounters(string[] counters)
    {
        var hostCounters = new HashSet<string>(counters.Count(), StringComparer.Ordinal);
        var vmCounters = new HashSet<string>(counters.Count(), StringComparer.Ordinal);

        foreach (var counter in counters)
        {
            switch (counter)
            {
                case "vw.host.vsan.numberRead.average":
                    hostCounters.Add("iopsRead");
                    break;
                case "vw.host.vsan.numberWrite.average":
                    hostCounters.Add("iopsWrite");
                    break;
                case "vw.host.vsan.totalReadLatency.average":
                    hostCounters.Add("latencyAvgRead");
                    break;
                case "vw.host.vsan.totalWriteLatency.average":
                    hostCounters.Add("latencyAvgWrite");
                    break;
                case "vw.host.vsan.read.average":
                    hostCounters.Add("throughputRead");
                    break;
                case "vw.host.vsan.write.average":
                    hostCounters.Add("throughputWrite");
                    break;
                case "vw.vm.vsan.numberRead.average":
                    vmCounters.Add("iopsRead");
                    break;
                case "vw.vm.vsan.numberWrite.average":
                    vmCounters.Add("iopsWrite");
                    break;
                case "vw.vm.vsan.totalReadLatency.average":
                    vmCounters.Add("latencyRead");
                    break;
                case "vw.vm.vsan.totalWriteLatency.average":
                    vmCounters.Add("latencyWrite");
                    break;
                case "vw.vm.vsan.read.average":
                    vmCounters.Add("throughputRead");
                    break;
                case "vw.vm.vsan.write.average":
                    vmCounters.Add("throughputWrite");
                    break;
            }
        }

        // Both arrays are replaced outright, so counters left out of this call stop being queried
        // from the next collection.
        _hostCountersSpec = hostCounters.ToArray();
        _vmCountersSpec = vmCounters.ToArray();
    }

    /// <summary>
    /// Builds fresh PerfMetricIntSeries arrays from the buffer, keeping samples with a timestamp at
    /// or before endTime. It does not clear the buffer, so the same samples can come back on later
    /// calls until they age out.
    /// </summary>
    public Dictionary<IMoRef, List<PerfMetricIntSeries>> GetPerformance(DateTime startTime, DateTime endTime)
    {
        var result = new Dictionary<IMoRef, List<PerfMetricIntSeries>>(MoRefEqualityComparer.Instance);

        lock (_resultLock)
        {
            foreach (var entityResult in _resultBuffer)
            {
                // Lazy so that an entity with no qualifying samples creates no list and gets no
                // entry in the result.
                var seriesList = new Lazy<List<PerfMetricIntSeries>>(() => []);

                foreach (var series in entityResult.Value)
                {
                    var iopsSeries = new PerfMetricIntSeries
                    {
                        Counter = series.Counter,
                        Instance = series.Instance,
                        InstanceDisplayName = series.InstanceDisplay
                    };

                    var timestamps = new List<DateTime>(series.Samples.Count);
                    var intervals = new List<int>(series.Samples.Count);
                    var values = new List<long>(series.Samples.Count);

                    foreach (var sample in series.Samples)
                    {
                        // Only the upper bound is applied. A sample at 12:10 is left out when
                        // endTime is 12:05, but it stays buffered for a later call.
                        if (sample.Timestamp <= endTime)
                        {
                            timestamps.Add(sample.Timestamp);
                            intervals.Add(sample.Interval);
                            values.Add(sample.Value);
                        }
                    }

                    // A series with no samples at or before endTime is left out instead of being
                    // returned with empty arrays.
                    if (timestamps.Count > 0)
                    {
                        iopsSeries.Timestamps = timestamps.ToArray();
                        iopsSeries.Intervals = intervals.ToArray();
                        iopsSeries.Values = values.ToArray();

                        seriesList.Value.Add(iopsSeries);
                    }
                }

                if (seriesList.IsValueCreated)
                {
                    if (!result.TryGetValue(entityResult.Key, out var resultEntry))
                    {
                        resultEntry = new List<PerfMetricIntSeries>(seriesList.Value.Count);
                        result[entityResult.Key] = resultEntry;
                    }

                    resultEntry.AddRange(seriesList.Value);
                }
            }

            // Pruning happens after the copy above, so this call's result can still contain
            // samples older than the keep interval.
            List<IMoRef> emptyEntitiesForRemove = [];
            foreach (var entityResult in _resultBuffer)
            {
                // An entity is only removed if its list was already empty at the start of this
                // pass. A list emptied by the pruning below stays until the next call.
                if (entityResult.Value.Count == 0)
                {
                    emptyEntitiesForRemove.Add(entityResult.Key);
                    continue;
                }

                // With a one-hour keep interval, a call at 12:00 UTC drops samples stamped before
                // 11:00.
                var minSampleTime = DateTime.UtcNow - _sampleKeepInterval;
                var currentIndex = 0;
                while (currentIndex < entityResult.Value.Count)
                {
                    var series = entityResult.Value[currentIndex];
                    // Series emptied by pruning are removed in place. The index only advances when
                    // nothing was removed, so no element is skipped.
                    series.Samples.RemoveAll(x => x.Timestamp < minSampleTime);

                    if (series.Samples.Count == 0)
                    {
                        entityResult.Value.RemoveAt(currentIndex);
                    }
                    else
                    {
                        currentIndex++;
                    }
                }
            }

            foreach (var emptyEntity in emptyEntitiesForRemove)
            {
                _resultBuffer.Remove(emptyEntity);
            }
        }

        return result;
    }

    /// <summary>
    /// Exceptions are rethrown after clearing the vSAN client, so the next run reconnects.
    /// </summary>
    protected override void collectImpl()
    {
        try
        {
            // Fetch entities from cache
            var entities = _service.EntityManager.RoEntityCache;
            // Without an entity cache there is nothing to group into clusters, so the run is
            // skipped and _lastEndTime does not change.
            if (entities == null)
            {
                return;
            }

            // Compute time interval
            var endTime = DateTime.UtcNow;
            // The first run queries the last 50 minutes. Later runs resume from the last sample
            // time, so the sample at that time is fetched again and MergeResult drops it.
            var startTime = _lastEndTime == DateTime.MinValue ? endTime - _maxQueryInterval : _lastEndTime;
            // The window is clamped to 50 minutes, and a start in the future also resets it.
            // Example: with last end 10:00 and now 12:00, the span is 2 h, so the start becomes
            // 11:10.
            if (startTime > endTime || endTime - startTime > _maxQueryInterval)
            {
                startTime = endTime - _maxQueryInterval;
            }

            // Create query specs
            var querySpecs = CreateQuerySpecs(entities, startTime, endTime);
            // No eligible hosts or VMs means no request is made and no connection is opened.
            if (querySpecs == null || querySpecs.Count == 0)
            {
                return;
            }

            // Query vSAN performance
            EnsureConnected();
            var maxSampleTime = DateTime.MinValue;
            foreach (var clusterQuerySpec in querySpecs.Values)
            {
                // Each call assigns maxSampleTime again, so after the loop it holds the value from
                // the last cluster processed.
                CollectClusterPerf(clusterQuerySpec, out maxSampleTime);
            }

            // Update _lastEndTime
            if (maxSampleTime > DateTime.MinValue)
            {
                // The window start only advances when some sample time was returned. Otherwise the
                // next run queries from the same start again.
                _lastEndTime = maxSampleTime;
            }
        }
        catch (Exception)
        {
            try
            {
                // Dropping the client here makes EnsureConnected create a new one on the next
                // collection.
                _vsanService = null;
            }
            catch
            { }

            throw;
        }
    }

    /// <summary>
    /// Appends source samples to matching target series, matched by counter and instance. An entity
    /// or series missing from the target is added by reference, so the target takes ownership of
    /// the source lists.
    /// </summary>
    private static void MergeResult(IDictionary<IMoRef, List<PerfSeriesInternal>> sourceResults, IDictionary<IMoRef, List<PerfSeriesInternal>> targetResults)
    {
        foreach (var sourceEntityResult in sourceResults)
        {
            if (!targetResults.TryGetValue(sourceEntityResult.Key, out var bufferedEntityResult))
            {
                targetResults[sourceEntityResult.Key] = sourceEntityResult.Value;
                continue;
            }

            foreach (var sourceSeries in sourceEntityResult.Value)
            {
                var bufferedSeries = bufferedEntityResult.FirstOrDefault(x => x.Counter == sourceSeries.Counter && x.Instance == sourceSeries.Instance);
                if (bufferedSeries == null)
                {
                    bufferedEntityResult.Add(sourceSeries);
                    continue;
                }

                int newSampleStartIndex = -1;
                for (int i = 0; i < sourceSeries.Samples.Count; i++)
                {
                    // Samples are treated as ascending in time, so the scan stops at the first
                    // sample newer than the last buffered one. A target series with no samples
                    // would make Last() throw.
                    if (bufferedSeries.Samples.Last().Timestamp < sourceSeries.Samples[i].Timestamp)
                    {
                        newSampleStartIndex = i;
                        break;
                    }
                }

                if (newSampleStartIndex >= 0)
                {
                    // Example: buffered last 12:05 and source 12:00, 12:05, 12:10 give start index
                    // 2, so only 12:10 is appended.
                    for (int i = newSampleStartIndex; i < sourceSeries.Samples.Count; i++)
                    {
                        bufferedSeries.Samples.Add(sourceSeries.Samples[i]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Parses the CSV metric replies into series keyed by host or VM. It also reports the latest
    /// sample timestamp through maxSampleTime, and that value feeds _lastEndTime. An entity list is
    /// created before its series are checked, so an entity can end up with an empty list;
    /// GetPerformance later removes such entries.
    /// </summary>
    private Dictionary<IMoRef, List<PerfSeriesInternal>> ConvertHostResult(ClusterQuerySpec clusterQuerySpec, VsanPerfEntityMetricCSV[] csvMetrics, out DateTime maxSampleTime)
    {
        maxSampleTime = DateTime.MinValue;

        var result = new Dictionary<IMoRef, List<PerfSeriesInternal>>(MoRefEqualityComparer.Instance);
        foreach (var csvMetric in csvMetrics)
        {
            // Entries without timestamps or values carry no samples and are skipped.
            if (string.IsNullOrEmpty(csvMetric.sampleInfo))
            {
                continue;
            }

            if (csvMetric.value == null || csvMetric.value.Length == 0)
            {
                continue;
            }

            IMoRef entityRef;
            Func<string, string> counterLabelToStringIdFunc;
            if (csvMetric.entityRefId.StartsWith(_hostEntityRefSpec, StringComparison.Ordinal))
            {
                // The extra 1 skips the colon. For example, "virtual-machine:abc" in the VM branch
                // gives "abc" as the lookup key.
                var hostUuid = csvMetric.entityRefId.Substring(_hostEntityRefSpec.Length + 1);
                // Entities that were not part of this cluster's query spec are ignored.
                if (!clusterQuerySpec.Hosts.TryGetValue(hostUuid, out var host))
                {
                    continue;
                }

                entityRef = host;
                counterLabelToStringIdFunc = HostCounterLabelToStringId;
            }
            else if (csvMetric.entityRefId.StartsWith(VmEntityRefSpec, StringComparison.Ordinal))
            {
                var vmUuid = csvMetric.entityRefId.Substring(VmEntityRefSpec.Length + 1);
                if (!clusterQuerySpec.Vms.TryGetValue(vmUuid, out var vm))
                {
                    continue;
                }

                entityRef = vm;
                counterLabelToStringIdFunc = VmCounterLabelToStringId;
            }
            else
            {
                // Any entity reference with neither known prefix is skipped.
                continue;
            }

            if (!result.TryGetValue(entityRef, out var seriesList))
            {
                seriesList = [];
                result[entityRef] = seriesList;
            }

            // Timestamps are shared by every metric series of this entity. A value that
            // DateTime.Parse cannot read throws, and the exception reaches collectImpl.
            DateTime[] sampleTimestamps = Array.ConvertAll(csvMetric.sampleInfo.Split(','), DateTime.Parse);
            foreach (var metricSeries in csvMetric.value)
            {
                // A zero collect interval, a missing label or missing values makes the series
                // unusable, so it is skipped.
                if (metricSeries.metricId == null || string.IsNullOrEmpty(metricSeries.metricId.label) || string.IsNullOrEmpty(metricSeries.values) ||
                    metricSeries.metricId.metricsCollectInterval == 0)
                {
                    continue;
                }

                // long.Parse throws on a non-numeric field, and that exception also ends the
                // collection.
                var values = Array.ConvertAll(metricSeries.values.Split(','), long.Parse);
                if (metricSeries.metricId.label.Equals("latencyAvgRead", StringComparison.Ordinal) ||
                    metricSeries.metricId.label.Equals("latencyAvgWrite", StringComparison.Ordinal) ||
                    metricSeries.metricId.label.Equals("latencyRead", StringComparison.Ordinal) ||
                    metricSeries.metricId.label.Equals("latencyWrite", StringComparison.Ordinal))
                {
                    // Latency values are divided by 1000 and truncated toward zero. For example,
                    // 2500 becomes 2.
                    values = values.Select(x => (long)(x / 1000.0)).ToArray();
                }
                if (metricSeries.metricId.label.Equals("throughputRead", StringComparison.Ordinal) ||
                    metricSeries.metricId.label.Equals("throughputWrite", StringComparison.Ordinal))
                {
                    // Throughput values are divided by 1024 and truncated. For example, 1536
                    // becomes 1.
                    values = values.Select(x => (long)(x / 1024.0)).ToArray();
                }

                // Every sample in a series gets the series' collect interval.
                int[] sampleIntervals = new int[sampleTimestamps.Length];
                for (int seriesIndex = 0; seriesIndex < sampleTimestamps.Length; seriesIndex++)
                {
                    sampleIntervals[seriesIndex] = metricSeries.metricId.metricsCollectInterval;
                }

                // sampleIntervals is sized from sampleTimestamps, so this in effect drops a series
                // whose value count differs from its timestamp count.
                if (sampleIntervals.Length != values.Length || sampleIntervals.Length != sampleTimestamps.Length)
                {
                    continue;
                }

                // The mapping function throws ArgumentOutOfRangeException for a label outside the
                // known six.
                var series = new PerfSeriesInternal(counterLabelToStringIdFunc(metricSeries.metricId.label),
                    string.Empty, string.Empty)
                {
                    Samples = { Capacity = sampleIntervals.Length }
                };
                for (int seriesIndex = 0, len = sampleIntervals.Length; seriesIndex < len; seriesIndex++)
                {
                    series.Samples.Add(new PerfSeriesInternal.Sample(sampleTimestamps[seriesIndex], sampleIntervals[seriesIndex], values[seriesIndex]));
                }

                // The last timestamp is treated as the latest one for this series.
                if (sampleTimestamps.Last() > maxSampleTime)
                {
                    maxSampleTime = sampleTimestamps.Last();
                }
                seriesList.Add(series);
            }
        }

        return result;
    }

    /// <summary>
    /// Maps a VM vSAN label back to the external counter id that SetCounters accepts.
    /// </summary>
    private static string VmCounterLabelToStringId(string label)
    {
        return label switch
        {
            "iopsRead" => "vw.vm.vsan.numberRead.average",
            "iopsWrite" => "vw.vm.vsan.numberWrite.average",
            "throughputRead" => "vw.vm.vsan.read.average",
            "throughputWrite" => "vw.vm.vsan.write.average",
            "latencyRead" => "vw.vm.vsan.totalReadLatency.average",
            "latencyWrite" => "vw.vm.vsan.totalWriteLatency.average",
            _ => throw new ArgumentOutOfRangeException(nameof(label), label, "Invalid VM counter label"),
        };
    }

    /// <summary>
    /// Maps a host vSAN label back to the external counter id. Host latency labels carry "Avg",
    /// unlike the VM ones.
    /// </summary>
    private static string HostCounterLabelToStringId(string label)
    {
        return label switch
        {
            "iopsRead" => "vw.host.vsan.numberRead.average",
            "iopsWrite" => "vw.host.vsan.numberWrite.average",
            "throughputRead" => "vw.host.vsan.read.average",
            "throughputWrite" => "vw.host.vsan.write.average",
            "latencyAvgRead" => "vw.host.vsan.totalReadLatency.average",
            "latencyAvgWrite" => "vw.host.vsan.totalWriteLatency.average",
            _ => throw new ArgumentOutOfRangeException(nameof(label), label, "Invalid host counter label"),
        };
    }

    /// <summary>
    /// Queries one cluster, with one spec per host and one per VM, all sharing the cluster's window
    /// and the current label arrays. It sends the specs in batches, converts the combined replies,
    /// and merges them into the buffer under the lock.
    /// </summary>
    private void CollectClusterPerf(ClusterQuerySpec clusterQuerySpec, out DateTime maxSampleTime)
    {
        // Create request specs
        var querySpecs = new List<VsanPerfQuerySpec>(clusterQuerySpec.Hosts.Count + clusterQuerySpec.Vms.Count);

        // These counters are host-specific
        if (_hostCountersSpec is { Length: > 0 })
        {
            foreach (var host in clusterQuerySpec.Hosts.Values)
            {
                VsanPerfQuerySpec querySpec = new()
                {
                    startTime = clusterQuerySpec.StartTime,
                    startTimeSpecified = true,
                    endTime = clusterQuerySpec.EndTime,
                    endTimeSpecified = true,
                    labels = _hostCountersSpec,
                    entityRefId = _hostEntityRefSpec + ":" + host.VsanNodeUuid
                };
                querySpecs.Add(querySpec);
            }
        }

        // These counters are VM-specific
        if (_vmCountersSpec is { Length: > 0 })
        {
            foreach (var vm in clusterQuerySpec.Vms.Values)
            {
                VsanPerfQuerySpec querySpec = new()
                {
                    startTime = clusterQuerySpec.StartTime,
                    startTimeSpecified = true,
                    endTime = clusterQuerySpec.EndTime,
                    endTimeSpecified = true,
                    labels = _vmCountersSpec,
                    entityRefId = VmEntityRefSpec + ":" + vm.InstanceUuid
                };
                querySpecs.Add(querySpec);
            }
        }

        // If no entities with vSAN/VM performance metrics were found, return empty result
        if (querySpecs.Count == 0)
        {
            // MinValue tells collectImpl that this cluster produced no sample time.
            maxSampleTime = DateTime.MinValue;
            return;
        }

        // Split query specs into batches
        var querySpecsBatches = SplitToSubLists(querySpecs, _maxSpecsInQuery);

        // Create query responses list
        var queryResponses = new List<VsanPerfEntityMetricCSV>(querySpecs.Count);

        // Execute performance query
        try
        {
            foreach (var querySpecsBatch in querySpecsBatches)
            {
                // Each batch is sent against this cluster's reference, and replies from all
                // batches are collected before any conversion.
                var response = _vsanService.VsanPerfQueryPerf(new(_vsanPerfManMoRef, querySpecsBatch.ToArray(), clusterQuerySpec.ClusterMoRef));
                if (response.returnval != null)
                {
                    queryResponses.AddRange(response.returnval);
                }
            }
        }
        catch (Exception ex)
        {
            Log.Instance.Error(ex, "VsanPerfQueryPerf failed");
            // The exception is logged and rethrown so collectImpl can clear the client. Results
            // from earlier batches of this cluster are not merged.
            throw;
        }

        // Convert results to DataProvider.Api entities
        var queryResult = ConvertHostResult(clusterQuerySpec, queryResponses.ToArray(), out maxSampleTime);

        // Merge results with buffer
        lock (_resultLock)
        {
            // The lock keeps GetPerformance from reading or pruning the buffer while samples are
            // being appended.
            MergeResult(queryResult, _resultBuffer);
        }
    }

    /// <summary>
    /// Groups items into consecutive chunks by integer-dividing each index by count. Order is kept,
    /// and the last chunk holds the remainder.
    /// </summary>
    public static List<List<VsanPerfQuerySpec>> SplitToSubLists(List<VsanPerfQuerySpec> source, uint count)
    {
        return source.Select((x, i) => new
        {
            Index = i,
            Value = x
        })
            .GroupBy(x => x.Index / (long)count)
            .Select(x => x.Select(v => v.Value).ToList())
            .ToList();
    }

    /// <summary>
    /// Creates the client lazily, only when none exists.
    /// </summary>
    private void EnsureConnected()
    {
        if (_vsanService == null)
        {
            _vsanService = CreateVsanConnection(_connection);
        }
    }

    /// <summary>
    /// Groups cached entities under their cluster. A host qualifies when it has vSAN enabled and a
    /// node UUID, and its cached parent is a vSAN-enabled cluster. A VM qualifies when it is
    /// powered on, its cached resource pool is owned by a cached cluster, and at least one of its
    /// cached datastores is of vSAN type.
    /// </summary>
    private static Dictionary<ClusterComputeResource, ClusterQuerySpec> CreateQuerySpecs(HashSet<IMoRef> entities, DateTime startTime, DateTime endTime)
    {
        // Group entities into clusters
        var result = new Dictionary<ClusterComputeResource, ClusterQuerySpec>(MoRefEqualityComparer.Instance);
        foreach (var entity in entities)
        {
            if (entity.Type == nameof(HostSystem))
            {
                var host = (HostSystem)entity;
                if (!host.IsVsanEnabled || string.IsNullOrEmpty(host.VsanNodeUuid))
                {
                    continue;
                }

                // Check if the host belongs to vSAN-enabled cluster
                var parentRef = host.Parent;
                // HashSet.TryGetValue returns the stored instance that equals the reference, which
                // is how the full cluster entity is obtained from a bare parent reference.
                if (parentRef.Type != nameof(ClusterComputeResource) || !entities.TryGetValue(parentRef, out var parentEntity))
                {
                    continue;
                }
                var cluster = (ClusterComputeResource)parentEntity;
                if (!cluster.IsVsanEnabled)
                {
                    continue;
                }

                // Add host to the cluster group
                if (!result.TryGetValue(cluster, out var clusterQuerySpec))
                {
                    // A new reference is built from the cluster's type and value to serve as the
                    // query target.
                    clusterQuerySpec = new(
                        new()
                        {
                            type = cluster.Type,
                            Value = cluster.Value
                        }, startTime, endTime);
                    result[cluster] = clusterQuerySpec;
                }

                clusterQuerySpec.Hosts[host.VsanNodeUuid] = host;
            }
            else if (entity.Type == nameof(VirtualMachine))
            {
                var vm = (VirtualMachine)entity;
                // Each lookup must find its entity in the cache. A VM whose pool or owner is
                // missing from the cache is skipped.
                if (vm.PowerState != VmPowerState.poweredOn ||
                    !entities.TryGetValue(vm.ResourcePool, out var parentEntity) ||
                    !(parentEntity is ResourcePool resourcePool && resourcePool.Owner != null &&
                        resourcePool.Owner.Type == nameof(ClusterComputeResource) &&
                        entities.TryGetValue(resourcePool.Owner, out var parentResource) &&
                        parentResource is ClusterComputeResource cluster))
                {
                    continue;
                }

                if (vm.Datastores == null)
                {
                    continue;
                }

                bool isVsanVm = false;
                // One vSAN datastore is enough to include the VM.
                foreach (var datastoreRef in vm.Datastores)
                {
                    if (entities.TryGetValue(datastoreRef, out var parentEntity2) && parentEntity2 is Datastore datastore &&
                        datastore.DatastoreType == DsType.vsan)
                    {
                        isVsanVm = true;
                        break;
                    }
                }
                if (!isVsanVm)
                {
                    continue;
                }

                // Add vm to the cluster group
                if (!result.TryGetValue(cluster, out var clusterQuerySpec))
                {
                    clusterQuerySpec = new(
                        new()
                        {
                            type = cluster.Type,
                            Value = cluster.Value
                        }, startTime, endTime);
                    result[cluster] = clusterQuerySpec;
                }

                // VMs are keyed by instance UUID, which is also the id used in the VM query spec.
                clusterQuerySpec.Vms[vm.InstanceUuid] = vm;
            }
        }

        return result;
    }

    /// <summary>
    /// Builds the vSAN health client from the main connection's URL scheme and host. The path is
    /// "vsanHealth" for a vCenter connection and "vsan" otherwise.
    /// </summary>
    private VsanhealthPortTypeClient CreateVsanConnection(Connection mainConnection)
    {
        Uri soapServiceUri = mainConnection.SoapService.Url;
        Uri vsanHealthServiceUri = new Uri($"{soapServiceUri.Scheme}://{soapServiceUri.Host}/{(mainConnection.IsVirtualCenter ? "vsanHealth" : "vsan")}");

        var binding = WcfUtilities.CreateWcfBinding(
            vsanHealthServiceUri,
            keepAlive: true,
            mainConnection.NetSecPolicy.UseSystemWebProxy,
            (TransferMode)CommonSettings.WcfTransferMode);

        var endpointAddress = new EndpointAddress(vsanHealthServiceUri);

        var vsanHealthClient = new VsanhealthPortTypeClient(binding, endpointAddress);
        // The main connection's network security policy is applied to the new endpoint.
        mainConnection.NetSecPolicy.ConfigureWcf(vsanHealthClient.Endpoint);

        // Set timeouts
        vsanHealthClient.Endpoint.Binding.OpenTimeout = _timeout;
        // Send, receive and close timeouts all copy the open timeout, so each is ten minutes.
        vsanHealthClient.Endpoint.Binding.SendTimeout = vsanHealthClient.Endpoint.Binding.OpenTimeout;
        vsanHealthClient.Endpoint.Binding.ReceiveTimeout = vsanHealthClient.Endpoint.Binding.OpenTimeout;
        vsanHealthClient.Endpoint.Binding.CloseTimeout = vsanHealthClient.Endpoint.Binding.OpenTimeout;
        // Attaches the main SOAP connection's cookie jar to this endpoint.
        vsanHealthClient.Endpoint.EndpointBehaviors.Add(new CookieManagerEndpointBehavior(mainConnection.SoapService.CookieJar));

        return vsanHealthClient;
    }
}
