using System;
using System.Collections.Generic;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;
using MoRef = MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap.MoRef;
using Vim = Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper;

abstract partial class PerfLoaderBase
{
    /// <summary>
    /// Loads one historical interval's samples (its sampling period) for the queries, in batches of
    /// _maxEntitiesInPerfQuery entities, like LoadRealtimeMetricsImpl: each entity is asked for the counters
    /// mapped for its type, and entities whose type keeps no historical statistics, or has no mapped counter, are
    /// left out.
    /// </summary>
    protected List<PerfEntityMetric> LoadHistoricalMetricsHelper(IList<IPerfQuerySpecByTime> objects,
        IPerfCounterQuerySpec[] counters, int samplingPeriod, TimeSpan timeout)
    {
        var result = new List<PerfEntityMetric>();
        var filterByType = new Dictionary<string, Vim::PerfMetricId[]>();
        var querySpecList = new List<Vim::PerfQuerySpec>();

        Service.SyncTimeDifference();

        foreach (var entityQuerySpec in objects)
        {
            if (!GetEntityPerfProvider(entityQuerySpec.Entity).summarySupported)
                continue;

            if (!filterByType.TryGetValue(entityQuerySpec.Entity.Type, out var metricIds))
            {
                metricIds = CreateCounterFilter(counters, entityQuerySpec.Entity.Type);
                filterByType.Add(entityQuerySpec.Entity.Type, metricIds);
            }
            if (metricIds == null || metricIds.Length == 0)
                continue;

            querySpecList.Add(new Vim::PerfQuerySpec
            {
                entity = MoRef.CreateVimMoRef(entityQuerySpec.Entity),
                startTime = Service.ToServerTime(entityQuerySpec.StartTimeUtc),
                startTimeSpecified = true,
                endTime = Service.ToServerTime(entityQuerySpec.EndTimeUtc),
                endTimeSpecified = true,
                intervalId = samplingPeriod,
                intervalIdSpecified = true,
                metricId = metricIds,
                format = "csv"
            });

            if (querySpecList.Count < _maxEntitiesInPerfQuery)
                continue;

            LoadAndAppendMetricsToResults(querySpecList.ToArray(), result, timeout);
            querySpecList.Clear();
        }

        LoadAndAppendMetricsToResults(querySpecList.ToArray(), result, timeout);
        return result;
    }
}
