/*
 * Loads performance samples for virtual machines and hosts from the server's performance manager
 * over a SOAP connection, keeping only counters present in the counter map. The constructor reads
 * the server's historical intervals, sorted by retention length. Both load paths fill each
 * MonitoringObject's metric ids through updateMonitoringObjectInfo, send CSV query specs in
 * batches capped by the per-query entity limit, parse the CSV replies into integer series and
 * convert timestamps to UTC. The historical path also splits the range over the stored intervals,
 * stretches coarser samples to the requested period by rollup type, and joins the slices for each
 * entity.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap.Performance
{
    /// <summary>
    /// Subclasses supply the two public entry points; the protected methods hold the query,
    /// parsing, stretching and merging logic.
    /// </summary>
    internal abstract class PerfLoaderBase
    {
        /// <summary>
        /// Sorts intervals by ascending length, the retention in seconds, so the shortest-kept
        /// interval comes first.
        /// </summary>
        protected class PerfIntervalComparer : IComparer<PerfInterval>
        {
            public int Compare(PerfInterval i_Left, PerfInterval i_Right)
            {
                return i_Left.length - i_Right.length;
            }
        }

        /// <summary>
        /// One time slice of a historical request: the range to query, the sampling period of the
        /// stored interval holding it, and the period the caller asked for.
        /// </summary>
        protected class HistoryLoadParams
        {
            public DateTime StartTime;
            public DateTime EndTime;
            /// <summary>
            /// Used as the query intervalId; when larger than RequiredSamplingPeriod, the loaded
            /// samples are stretched to the required period.
            /// </summary>
            public int HostSamplingPeriod;
            public int RequiredSamplingPeriod;
        }

        protected CSoapConnection _soapConn;
        /// <summary>
        /// Entities gathered into one QueryPerf call before it is sent; with a value of 1 or less
        /// each entity goes in its own call.
        /// </summary>
        protected int m_MaxEntitiesInPerfQuery;
        /// <summary>
        /// Server counter id to CounterInfo. Metric ids whose counter is absent are dropped when
        /// gathered, and the rollup type found here picks how historical samples are stretched.
        /// </summary>
        protected Dictionary<int, CounterInfo> m_Vim2MonitorCounterMap;
        protected ManagedObjectReference m_VimPerfManager;
        /// <summary>
        /// Ordered by length, with sampling periods checked to be non-decreasing in that same
        /// order.
        /// </summary>
        protected PerfInterval[] m_PerfIntervals;

        public abstract PerfEntityMetricBase[] LoadRealtimeMetrics(
            IList<MonitoringObject> i_Objects,
            DateTime i_StartTimeLocal,
            DateTime i_EndTimeLocal);

        public abstract PerfEntityMetricBase[] LoadHistoricaMetrics(
            IList<MonitoringObject> i_Objects,
            DateTime i_StartTimeLocal,
            DateTime i_EndTimeLocal,
            int i_Interval);


        /// <summary>
        /// Reads the performance manager reference and the historical intervals here, so a server
        /// that returns no intervals makes construction throw.
        /// </summary>
        public PerfLoaderBase(
            CSoapConnection soapConn,
            Dictionary<int, CounterInfo> i_Vim2MonitorCounterMap,
            int i_MaxEntitiesInPerfQuery)
        {
            _soapConn = soapConn;
            m_Vim2MonitorCounterMap = i_Vim2MonitorCounterMap;
            m_MaxEntitiesInPerfQuery = i_MaxEntitiesInPerfQuery;
            m_VimPerfManager = soapConn.Service.Content.perfManager;
            loadHistoricalPerfIntervals();

            var monitorIntervals = new PerfIntervals();
            // On a vCenter connection the first four sorted intervals are read, so fewer than four
            // throws IndexOutOfRangeException.
            if (_soapConn.IsVC)
            {
                monitorIntervals.DAY_VI_PERFORMANCE_DATA_INTERVAL = m_PerfIntervals[0].samplingPeriod;
                monitorIntervals.WEEK_VI_PERFORMANCE_DATA_INTERVAL = m_PerfIntervals[1].samplingPeriod;
                monitorIntervals.MONTH_VI_PERFORMANCE_DATA_INTERVAL = m_PerfIntervals[2].samplingPeriod;
                monitorIntervals.YEAR_VI_PERFORMANCE_DATA_INTERVAL = m_PerfIntervals[3].samplingPeriod;
            }
        }

        /// <summary>
        /// Builds one real-time spec per monitored object that has real-time metric ids, with the
        /// provider's refresh rate as intervalId, and sends them in batches. Example: a limit of 50
        /// and 120 qualifying objects give three queries of 50, 50 and 20 entities.
        /// </summary>
        protected PerfEntityMetricBase[] loadRealtimeMetricsImpl(
            IList<MonitoringObject> i_Objects,
            DateTime i_StartTimeLocal,
            DateTime i_EndTimeLocal)
        {
            var result = new List<PerfEntityMetricBase>();
            var querySpec = new List<PerfQuerySpec>();
            // The clock offset is refreshed first so both ends of the range are converted with the
            // same current offset.
            _soapConn.SyncTimeDifference();
            var startTimeServer = _soapConn.ToServerTime(i_StartTimeLocal);
            var endTimeServer = _soapConn.ToServerTime(i_EndTimeLocal);

            int numEntities = 0;
            foreach (var monObject in i_Objects)
            {
                if (IsMonitoredObject(monObject.Entity))
                {
                    // A null rate selects the real-time branch, which fills
                    // VimRealTimePerfMetricIds.
                    updateMonitoringObjectInfo(monObject, startTimeServer, endTimeServer, null);
                    // Objects whose provider lookup failed or that report no mapped counters are
                    // left out of the query.
                    if (monObject.VimRealTimePerfMetricIds != null
                        && monObject.VimRealTimePerfMetricIds.Length != 0)
                    {
                        querySpec.Add(
                            CreatePerfQuerySpec(monObject.Entity,
                                monObject.VimRealTimePerfMetricIds,
                                startTimeServer,
                                endTimeServer,
                                monObject.VimPerfProvider.refreshRate));

                        ++numEntities;
                        if (numEntities >= m_MaxEntitiesInPerfQuery)
                        {
                            loadAndAppendMetricsToResults(querySpec.ToArray(), result);
                            querySpec.Clear();
                            numEntities = 0;
                        }
                    }
                }
            }

            // Sends the remainder; an empty spec list returns without a server call.
            loadAndAppendMetricsToResults(querySpec.ToArray(), result);

            if (result != null)
            {
                prepareResult(result);
            }

            return result.ToArray();
        }

        /// <summary>
        /// Queries one stored interval. i_PrefferedInterval is a sampling period in seconds and
        /// serves as the rate for listing available metrics, the key into
        /// VimHistoricalPerfMetricIds and the query intervalId.
        /// </summary>
        protected PerfEntityMetricBase[] loadHistoricalMetricsHelper(
            IList<MonitoringObject> i_Objects,
            DateTime i_StartTime,
            DateTime i_EndTime,
            int i_PrefferedInterval)
        {
            var result = new List<PerfEntityMetricBase>();
            var querySpec = new List<PerfQuerySpec>();

            int numEntities = 0;
            foreach (var monObject in i_Objects)
            {
                if (IsMonitoredObject(monObject.Entity))
                {
                    var startTimeServer = _soapConn.ToServerTime(i_StartTime);
                    var endTimeServer = _soapConn.ToServerTime(i_EndTime);
                    updateMonitoringObjectInfo(monObject, startTimeServer, endTimeServer, i_PrefferedInterval);

                    // Only entities with ids recorded for this exact period are queried; ids
                    // stored for the period by an earlier call stay and are reused when the new
                    // lookup finds nothing.
                    if (monObject.VimHistoricalPerfMetricIds.Values.Count != 0
                        && monObject.VimHistoricalPerfMetricIds.ContainsKey(i_PrefferedInterval))
                    {                       
                            querySpec.Add(
                                CreatePerfQuerySpec(monObject.Entity,
                                    monObject.VimHistoricalPerfMetricIds[i_PrefferedInterval],
                                    startTimeServer,
                                    endTimeServer,
                                    i_PrefferedInterval));

                        ++numEntities;
                        if (numEntities >= m_MaxEntitiesInPerfQuery)
                        {
                            loadAndAppendMetricsToResults(querySpec.ToArray(), result);
                            querySpec.Clear();
                            numEntities = 0;
                        }
                    }
                }
            }

            loadAndAppendMetricsToResults(querySpec.ToArray(), result);

            if (result != null)
            {
                prepareResult(result);
                return result.ToArray();
            }
            else
            {
                return [];
            }
        }

        /// <summary>
        /// Chooses the stored intervals that cover the range, queries each as a slice, stretches
        /// coarser slices to i_Interval and joins the slices per entity. SpecifyKind marks the
        /// inputs as local whatever their Kind, before conversion to server time.
        /// </summary>
        protected PerfEntityMetricBase[] loadHistoricalMetricsImpl(
            IList<MonitoringObject> i_Objects,
            DateTime i_StartTimeLocal,
            DateTime i_EndTimeLocal,
            int i_Interval)
        {


            var startTimeServer = _soapConn.ToServerTime(DateTime.SpecifyKind(i_StartTimeLocal, DateTimeKind.Local));
            var endTimeServer = _soapConn.ToServerTime(DateTime.SpecifyKind(i_EndTimeLocal, DateTimeKind.Local));
            var nowServer = _soapConn.ToServerTime(DateTime.Now);

            // Ages in whole seconds of the range's end and start; an interval holds data for a
            // moment when its length exceeds that moment's age.
            int timeDiffToNowForEnd = (int)(nowServer - endTimeServer).TotalSeconds;
            int timeDiffToNowForStart = (int)(nowServer - startTimeServer).TotalSeconds;

            var requiredPerfIntervals = new List<PerfInterval>();
            // Walks intervals from shortest retention up. Finer periods than requested are
            // skipped; any other interval is kept if its retention reaches the range end, and the
            // walk stops at the first one whose retention plus one sampling period reaches the
            // range start. Example: intervals (300 s, 1 day) and (1800 s, 1 week), a 300 s request
            // from 3 days ago to 1 hour ago: the first is kept without reaching the start, the
            // second is kept and stops the walk.
            foreach (var i in m_PerfIntervals)
            {
                if (i.samplingPeriod < i_Interval)
                {
                    continue;
                }
                else if (i.samplingPeriod == i_Interval)
                {
                    if (i.length > timeDiffToNowForEnd)
                    {
                        requiredPerfIntervals.Add(i);
                    }

                    if ((i.length + i.samplingPeriod) >= timeDiffToNowForStart)
                    {
                        break;
                    }
                }
                else
                {
                    if (i.length > timeDiffToNowForEnd)
                    {
                        requiredPerfIntervals.Add(i);
                    }

                    if ((i.length + i.samplingPeriod) >= timeDiffToNowForStart)
                    {
                        break;
                    }
                }
            }


            var loadParams = new List<HistoryLoadParams>();
            // Slices are built newest first: each ends one of its own sampling periods after the
            // previous slice's start, clamped to the range end, and starts where its retention
            // begins, clamped to the range start. In the example the 300 s slice runs from 1 day
            // ago to 1 hour ago and the 1800 s slice from 3 days ago to 1 day ago plus 30 minutes.
            if (requiredPerfIntervals.Count > 0)
            {
                var curEndTime = endTimeServer;
                foreach (var i in requiredPerfIntervals)
                {
                    var curParam = new HistoryLoadParams();

                    curParam.EndTime = curEndTime + new TimeSpan(0, 0, i.samplingPeriod);
                    if (curParam.EndTime > endTimeServer)
                    {
                        curParam.EndTime = endTimeServer;
                    }

                    curParam.StartTime = nowServer - new TimeSpan(0, 0, i.length);
                    if (curParam.StartTime < startTimeServer)
                    {
                        curParam.StartTime = startTimeServer;
                    }

                    curParam.HostSamplingPeriod = i.samplingPeriod;
                    curParam.RequiredSamplingPeriod = i_Interval;
                    curEndTime = curParam.StartTime;

                    // Inserting at the front leaves slices ordered oldest first, which the merge
                    // relies on when it cuts overlap from the end of earlier data.
                    loadParams.Insert(0, curParam);
                }
            }
            else
            {
                // With no qualifying interval the whole range is queried once at the requested
                // period, with no stretching.
                var curParam = new HistoryLoadParams();
                curParam.StartTime = startTimeServer;
                curParam.EndTime = endTimeServer;
                curParam.RequiredSamplingPeriod = i_Interval;
                curParam.HostSamplingPeriod = i_Interval;
                loadParams.Add(curParam);
            }




            var metrics = new List<PerfEntityMetricBase>();
            foreach (var loadParam in loadParams)
            {
                var loadedMetrics = loadHistoricalMetricsHelper(
                    i_Objects,
                    loadParam.StartTime,
                    loadParam.EndTime,
                    loadParam.HostSamplingPeriod);
                // Integer ratio, e.g. 1800 / 300 = 6; an uneven ratio is truncated, and a ratio of
                // 1 skips stretching.
                int diffBetweenPerfIntervals = loadParam.HostSamplingPeriod / loadParam.RequiredSamplingPeriod;

                if (loadParam.HostSamplingPeriod != loadParam.RequiredSamplingPeriod
                    && diffBetweenPerfIntervals > 1
                    && loadedMetrics.Length != 0)
                {
                    foreach (Evteto.Calderex.Vim.PerfEntityMetric loadedEntity in loadedMetrics)
                    {
                        // With fewer than two samples there is no gap to spread over, so the
                        // entity's samples and values are cleared.
                        if (loadedEntity.sampleInfo == null
                            || loadedEntity.sampleInfo.Length <= 1)
                        {
                            loadedEntity.sampleInfo = new PerfSampleInfo[0];
                            loadedEntity.value = new PerfMetricSeries[0];
                        }
                        else
                        {
                            // Each old gap becomes diff steps plus one final sample: 4 old samples
                            // with diff 6 give 3 * 6 + 1 = 19.
                            var numRequiredSamples = (loadedEntity.sampleInfo.Length - 1) * diffBetweenPerfIntervals + 1;
                            var oldSampleInfo = loadedEntity.sampleInfo;
                            var oldValue = loadedEntity.value;
                            var newSampleInfo = new List<PerfSampleInfo>(oldSampleInfo.Length);
                            var newValue = new List<PerfMetricSeries>(oldValue.Length);

                            var prevSample = oldSampleInfo[0];

                            // For each old sample but the last, emits diff timestamps from it in
                            // steps of the required period, e.g. t, t+300 s, ..., t+1500 s; the
                            // last old timestamp is added once afterwards.
                            for (int i = 1; i < oldSampleInfo.Length; ++i)
                            {
                                var curSampleInfo = new PerfSampleInfo();

                                curSampleInfo.interval = loadParam.RequiredSamplingPeriod;
                                curSampleInfo.timestamp = prevSample.timestamp;
                                newSampleInfo.Add(curSampleInfo);

                                for (int j = 1; j < diffBetweenPerfIntervals; ++j)
                                {
                                    curSampleInfo = new PerfSampleInfo();
                                    curSampleInfo.interval = loadParam.RequiredSamplingPeriod;
                                    curSampleInfo.timestamp = prevSample.timestamp + new TimeSpan(0, 0, loadParam.RequiredSamplingPeriod * j);
                                    newSampleInfo.Add(curSampleInfo);
                                }

                                prevSample = oldSampleInfo[i];
                            }

                            PerfSampleInfo finalInfo = new PerfSampleInfo();
                            finalInfo.interval = loadParam.RequiredSamplingPeriod;
                            finalInfo.timestamp = oldSampleInfo[oldSampleInfo.Length - 1].timestamp;
                            newSampleInfo.Add(finalInfo);

                            loadedEntity.sampleInfo = newSampleInfo.ToArray();




                            // Each series must be a PerfMetricIntSeries with one value per old
                            // timestamp, as built by loadAndAppendMetricsToResults.
                            foreach (PerfMetricIntSeries oldMetricSeriesAsWell in oldValue)
                            {
                                var metricSeriesAsWellNew = new PerfMetricIntSeries
                                {
                                    id = oldMetricSeriesAsWell.id,
                                    value = new long[numRequiredSamples]
                                };

                                // Throws KeyNotFoundException for a counter id missing from the
                                // map.
                                var counterInfo = m_Vim2MonitorCounterMap[oldMetricSeriesAsWell.id.counterId];

                                int curOffsetIntoRequested = 0;
                                long prevSampleAsWell = oldMetricSeriesAsWell.value[0];
                                long curSampleAsWell = 0;
                                for (int i = 1; i < oldMetricSeriesAsWell.value.Length; ++i)
                                {
                                    // Slots from (i - 1) * diff hold the diff steps between old
                                    // samples i - 1 and i, matching the timestamps built above.
                                    curOffsetIntoRequested = (i - 1) * diffBetweenPerfIntervals;
                                    curSampleAsWell = oldMetricSeriesAsWell.value[i];

                                    switch (counterInfo.VimInfo.rollupType)
                                    {
                                        // A summed value is split evenly, integer division
                                        // dropping the remainder: 605 over 6 steps gives 100 each.
                                        case PerfSummaryType.summation:
                                            {
                                                for (int j = 0; j < diffBetweenPerfIntervals; ++j)
                                                {
                                                    metricSeriesAsWellNew.value[curOffsetIntoRequested + j] =
                                                        curSampleAsWell / diffBetweenPerfIntervals;
                                                }
                                                break;
                                            }
                                        // A latest value is held flat from the earlier sample
                                        // until the next one.
                                        case PerfSummaryType.latest:
                                            {
                                                for (int j = 0; j < diffBetweenPerfIntervals; ++j)
                                                {
                                                    metricSeriesAsWellNew.value[curOffsetIntoRequested + j] =
                                                        prevSampleAsWell;
                                                }
                                                break;
                                            }
                                        // For maximum and minimum the later sample is repeated
                                        // across the gap.
                                        case PerfSummaryType.maximum:
                                        case PerfSummaryType.minimum:
                                            {
                                                for (int j = 0; j < diffBetweenPerfIntervals; ++j)
                                                {
                                                    metricSeriesAsWellNew.value[curOffsetIntoRequested + j] =
                                                        curSampleAsWell;
                                                }
                                                break;
                                            }
                                        // Any other rollup is interpolated linearly from the
                                        // earlier to the later sample with truncation: 10 to 40
                                        // over 3 steps gives 10, 20, 30.
                                        default:
                                            {
                                                metricSeriesAsWellNew.value[curOffsetIntoRequested] = prevSampleAsWell;

                                                for (int j = 1; j < diffBetweenPerfIntervals; ++j)
                                                {
                                                    metricSeriesAsWellNew.value[curOffsetIntoRequested + j] =
                                                        prevSampleAsWell + (long)(((double)(curSampleAsWell - prevSampleAsWell) * j) / diffBetweenPerfIntervals);
                                                }
                                                break;
                                            }
                                    }

                                    prevSampleAsWell = oldMetricSeriesAsWell.value[i];
                                }

                                // The final slot takes the last old value, divided by diff for
                                // summation and unchanged otherwise.
                                switch (counterInfo.VimInfo.rollupType)
                                {
                                    case PerfSummaryType.summation:
                                        {
                                            metricSeriesAsWellNew.value[numRequiredSamples - 1] =
                                                oldMetricSeriesAsWell.value[oldMetricSeriesAsWell.value.Length - 1] / diffBetweenPerfIntervals;
                                            break;
                                        }
                                    case PerfSummaryType.maximum:
                                    case PerfSummaryType.minimum:
                                    case PerfSummaryType.latest:
                                        {
                                            metricSeriesAsWellNew.value[numRequiredSamples - 1] =
                                                oldMetricSeriesAsWell.value[oldMetricSeriesAsWell.value.Length - 1];
                                            break;
                                        }
                                    default:
                                        {
                                            metricSeriesAsWellNew.value[numRequiredSamples - 1] =
                                                oldMetricSeriesAsWell.value[oldMetricSeriesAsWell.value.Length - 1];
                                            break;
                                        }
                                }


                                newValue.Add(metricSeriesAsWellNew);
                            }

                            loadedEntity.value = newValue.ToArray();
                        }
                    }
                }

                // Entities are matched by managed object type and value; an unmatched one is added
                // as is, a matched one has its overlapping tail replaced by this slice.
                foreach (Evteto.Calderex.Vim.PerfEntityMetric metric in loadedMetrics)
                {
                    Evteto.Calderex.Vim.PerfEntityMetric mergeMetric = null;

                    foreach (Evteto.Calderex.Vim.PerfEntityMetric i in metrics)
                    {
                        if (metric.entity.type == i.entity.type
                            && metric.entity.Value == i.entity.Value)
                        {
                            mergeMetric = i;
                            break;
                        }
                    }

                    if (mergeMetric == null)
                    {
                        metrics.Add(metric);
                    }
                    else
                    {
                        // Combining metric data
                        var mergeMetricSample = mergeMetric.sampleInfo ?? new PerfSampleInfo[] { };
                        var metricSample = metric.sampleInfo ?? new PerfSampleInfo[] { };
                        int cntOverlappingMoments = 0;
                        if (mergeMetricSample.Length > 0 && metricSample.Length > 0)
                        {
                            var metricSampleStart = metricSample[0].timestamp;
                            // Counts from the end the existing samples not earlier than the new
                            // slice's first timestamp. Example: existing ..., 10:00, 10:05, 10:10
                            // and a slice starting 10:05 give 2, so 10:05 and 10:10 are replaced.
                            for (int i = (mergeMetricSample.Length - 1); i >= 0; --i)
                            {
                                if (mergeMetricSample[i].timestamp < metricSampleStart)
                                {
                                    break;
                                }
                                cntOverlappingMoments += 1;
                            }
                        }
                        var resultSamples = mergeMetricSample.Length + metricSample.Length - cntOverlappingMoments;

                        var mergedTimestamps = new PerfSampleInfo[resultSamples];
                        Array.Copy(mergeMetricSample, 0, mergedTimestamps, 0, mergeMetricSample.Length - cntOverlappingMoments);
                        metricSample.CopyTo(mergedTimestamps, mergeMetricSample.Length - cntOverlappingMoments);

                        mergeMetric.sampleInfo = mergedTimestamps;

                        // Series are matched by counter id and instance and trimmed by the same
                        // overlap count; series only in the new slice are appended unchanged, and
                        // series only in the existing data keep their length.
                        var countersToMerge = new List<PerfMetricSeries>();
                        if (mergeMetric.value != null)
                        {
                            countersToMerge.Capacity = mergeMetric.value.Length;
                            foreach (var series in mergeMetric.value)
                            {
                                countersToMerge.Add(series);
                            }
                        }

                        var metricValues = metric.value ?? new PerfMetricSeries[] { };
                        foreach (PerfMetricIntSeries metricValue in metricValues)
                        {
                            PerfMetricIntSeries mergeMetricValue = null;

                            foreach (PerfMetricIntSeries i in countersToMerge)
                            {
                                // With several matches the last one found is used.
                                if (metricValue.id.counterId == i.id.counterId
                                    && metricValue.id.instance == i.id.instance)
                                {
                                    mergeMetricValue = i;
                                }
                            }

                            if (mergeMetricValue == null)
                            {
                                countersToMerge.Add(metricValue);
                            }
                            else
                            {
                                var arrayToMerge = mergeMetricValue.value ?? new long[] { };
                                var arrayForAdding = metricValue.value ?? new long[] { };
                                var merged = new long[resultSamples];
                                // Keeps existing values before the overlap and appends all new
                                // ones, giving resultSamples entries when each array matches its
                                // sample count.
                                Array.Copy(arrayToMerge, 0, merged, 0, arrayToMerge.Length - cntOverlappingMoments);
                                arrayForAdding.CopyTo(merged, arrayToMerge.Length - cntOverlappingMoments);

                                mergeMetricValue.value = merged;
                            }
                        }

                        mergeMetric.value = countersToMerge.ToArray();
                    }
                }
            }

            return metrics.ToArray();
        }

        /// <summary>
        /// Reads the performance manager's historicalInterval property and uses the first returned
        /// value as the interval list, sorted by length. The check then throws if a longer-kept
        /// interval has a finer period than a shorter-kept one, since interval selection depends on
        /// both orders; e.g. (300 s, 1 day), (1800 s, 1 week) passes, but a following (60 s, 1
        /// month) throws.
        /// </summary>
        protected void loadHistoricalPerfIntervals()
        {
            var retrieveIntervalsProps = _soapConn.Retriever.RetrieveContentForObject(m_VimPerfManager, "historicalInterval");
            if (retrieveIntervalsProps == null || retrieveIntervalsProps.Length == 0)
            {
                throw new Exception("Unable to load performance intervals");
            }

            m_PerfIntervals = (PerfInterval[])retrieveIntervalsProps[0].propSet[0].val;
            Array.Sort(m_PerfIntervals, new PerfIntervalComparer());

            int prevInterval = 0;
            foreach (var interval in m_PerfIntervals)
            {
                if (interval.samplingPeriod < prevInterval)
                {
                    throw new Exception("Unsupported order of historical intervals");
                }
                prevInterval = interval.samplingPeriod;
            }
        }

        /// <summary>
        /// Rewrites each sample timestamp in place with ToUniversalTime; a Utc value stays as is
        /// and an Unspecified one is treated as local. Entries that are not PerfEntityMetric or
        /// lack sampleInfo are skipped.
        /// </summary>
        protected void prepareResult(IList<PerfEntityMetricBase> i_Metrics)
        {
            foreach (PerfEntityMetricBase baseEntity in i_Metrics)
            {

                var metric = baseEntity as Evteto.Calderex.Vim.PerfEntityMetric;
                if (metric != null && metric.sampleInfo != null)
                {
                    foreach (PerfSampleInfo info in metric.sampleInfo)
                    {
                        info.timestamp = info.timestamp.ToUniversalTime();
                    }
                }
            }
        }

        /// <summary>
        /// Fills the cached metadata used to build specs: a null i_RefreshRate selects real-time
        /// mode, a value selects historical mode for that sampling period.
        /// </summary>
        protected void updateMonitoringObjectInfo(MonitoringObject i_MonObject,
            DateTime i_StartTimeServer,
            DateTime i_EndTimeServer,
            int? i_RefreshRate)
        {
            // The summary is fetched once per object and kept; on failure a warning is logged and
            // the method returns, leaving earlier metric ids as they were, and the next call
            // retries.
            if (i_MonObject.VimPerfProvider == null)
            {
                try
                {
                    i_MonObject.VimPerfProvider = _soapConn.Service.QueryPerfProviderSummary(MoRef.CreateVimMoRef(i_MonObject.Entity));
                }
                catch (Exception ex)
                {
                    BaseLog.WriteWarn("[Performance] Exception: {0}, MoRefType: {1},  MoRefValue: {2}", ex.Message, i_MonObject.Entity.MoRefType, i_MonObject.Entity.MoRefValue);
                    return;
                }
            }

            if (i_RefreshRate == null
                && i_MonObject.VimPerfProvider.currentSupported)
            {
                var availableRTMetrics = _soapConn.Service.QueryAvailablePerfMetric(
                    MoRef.CreateVimMoRef(i_MonObject.Entity),
                    i_StartTimeServer,
                    i_EndTimeServer,
                    i_MonObject.VimPerfProvider.refreshRate);

                // Real-time ids are replaced only when the server lists metrics; the filtered list
                // can still be empty, which makes the real-time loader skip the object.
                if (availableRTMetrics != null && availableRTMetrics.Length != 0)
                {
                    var metricList = new List<PerfMetricId>(availableRTMetrics.Length);
                    foreach (var metric in availableRTMetrics)
                    {
                        if (m_Vim2MonitorCounterMap.ContainsKey(metric.counterId))
                        {
                            metricList.Add(metric);
                        }
                    }

                    i_MonObject.VimRealTimePerfMetricIds = metricList.ToArray();
                }
            }

            if (i_RefreshRate != null
                && i_MonObject.VimPerfProvider.summarySupported)
            {
                var availablePerfMetrics = _soapConn.Service.QueryAvailablePerfMetric(
                   MoRef.CreateVimMoRef(i_MonObject.Entity),
                   i_StartTimeServer,
                   i_EndTimeServer,
                   i_RefreshRate.Value);

                if (availablePerfMetrics != null && availablePerfMetrics.Length != 0)
                {
                    var metricList = new List<PerfMetricId>(availablePerfMetrics.Length);
                    foreach (var metric in availablePerfMetrics)
                    {
                        if (m_Vim2MonitorCounterMap.ContainsKey(metric.counterId))
                        {
                            metricList.Add(metric);
                        }
                    }

                    // Historical ids are stored only when at least one mapped counter remains.
                    if (metricList.Count > 0)
                    {
                        i_MonObject.VimHistoricalPerfMetricIds[i_RefreshRate.Value] = metricList.ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// An empty batch returns an empty array without contacting the server; the caller also
        /// handles a null result.
        /// </summary>
        protected PerfEntityMetricBase[] loadMetrics(PerfQuerySpec[] i_QuerySpec)
        {
            if (i_QuerySpec.Length == 0)
            {
                return [];
            }

            // The timeout is raised to 10 minutes for this call only and restored in finally, so a
            // failing query does not leave it raised.
            var compoundedTimeout = _soapConn.Service.Timeout;
            _soapConn.Service.UpdateTimeout(TimeSpan.FromMinutes(10));
            PerfEntityMetricBase[] result = null;
            try
            {
                result = _soapConn.Service.QueryPerf(_soapConn.Service.Content.perfManager, i_QuerySpec);
            }
            finally
            {
                _soapConn.Service.UpdateTimeout(compoundedTimeout);
            }

            return result;
        }

        /// <summary>
        /// Turns CSV replies into PerfEntityMetric objects with PerfMetricIntSeries values. Each
        /// reply must be a PerfEntityMetricCSV, matching the csv format set in CreatePerfQuerySpec;
        /// replies lacking values or sample info are skipped.
        /// </summary>
        protected void loadAndAppendMetricsToResults(PerfQuerySpec[] i_QuerySpec, IList<PerfEntityMetricBase> io_Result)
        {
            var intermediateResult = loadMetrics(i_QuerySpec);
            if (intermediateResult == null)
            {
                return;
            }

            foreach (PerfEntityMetricCSV metricCSV in intermediateResult)
            {
                if (metricCSV.value != null && !string.IsNullOrEmpty(metricCSV.sampleInfoCSV))
                {
                    var curEntity = new Evteto.Calderex.Vim.PerfEntityMetric();
                    curEntity.entity = metricCSV.entity;

                    // Format is {"interval", "timestamp"}...
                    var sampleInfoCSVParsed = metricCSV.sampleInfoCSV.Split(',');
                    // One token adds nothing for the entity and an odd count above one throws.
                    // Example: four tokens give two samples, tokens 0 and 2 being intervals, 1 and
                    // 3 timestamps.
                    if (sampleInfoCSVParsed.Length > 1)
                    {
                        if (sampleInfoCSVParsed.Length % 2 != 0)
                        {
                            throw new Exception("Invalid samples");
                        }

                        int infoLength = sampleInfoCSVParsed.Length / 2;
                        curEntity.sampleInfo = new PerfSampleInfo[infoLength];
                        for (int i = 0; i < infoLength; ++i)
                        {
                            int csvIdx = i * 2;

                            curEntity.sampleInfo[i] = new PerfSampleInfo();
                            curEntity.sampleInfo[i].interval = Int32.Parse(sampleInfoCSVParsed[csvIdx]);
                            curEntity.sampleInfo[i].timestamp = DateTime.Parse(sampleInfoCSVParsed[csvIdx + 1]);
                        }

                        int noCounters = metricCSV.value.Length;
                        curEntity.value = new PerfMetricSeries[noCounters];
                        for (int i = 0; i < noCounters; ++i)
                        {
                            var curSeries = metricCSV.value[i];
                            var resultValues = new PerfMetricIntSeries();
                            // long.Parse throws on any token that is not a number, including an
                            // empty one.
                            string[] intValue = curSeries.value.Split(',');
                            int valuesCount = intValue.Length;

                            resultValues.id = curSeries.id;
                            resultValues.value = new long[valuesCount];
                            for (int j = 0; j < valuesCount; j++)
                            {
                                resultValues.value[j] = long.Parse(intValue[j]);
                            }

                            curEntity.value[i] = resultValues;
                        }

                        io_Result.Add(curEntity);
                    }
                }
            }
        }

        /// <summary>
        /// Recognises virtual machines and hosts by wrapper type or by MoRefType; every other
        /// entity is skipped by both loaders.
        /// </summary>
        private bool IsMonitoredObject(_PerfHelperAPI.IMoRef Entity)
        {
            bool isMonitored = false;
            if (Entity is VirtualMachine)
            {
                isMonitored = true;
            }
            else if (Entity is HostSystem)
            {
                isMonitored = true;
            }
            else if (Entity.MoRefType == "HostSystem" || Entity.MoRefType == "VirtualMachine")
            {
                isMonitored = true;
            }

            return isMonitored;
        }

        /// <summary>
        /// The Specified flags make the start, end and interval fields go out in the request; csv
        /// format makes replies arrive as PerfEntityMetricCSV.
        /// </summary>
        private PerfQuerySpec CreatePerfQuerySpec(
            _PerfHelperAPI.IMoRef entity,
            PerfMetricId[] metricIDs,
            DateTime startTimeServer,
            DateTime endTimeServer,
            int intervalId)
        {
            return new PerfQuerySpec()
            {
                entity = MoRef.CreateVimMoRef(entity),
                metricId = metricIDs,
                startTime = startTimeServer,
                startTimeSpecified = true,
                endTime = endTimeServer,
                endTimeSpecified = true,
                intervalId = intervalId,
                intervalIdSpecified = true,
                format = "csv"
            };
        }
    }
}
