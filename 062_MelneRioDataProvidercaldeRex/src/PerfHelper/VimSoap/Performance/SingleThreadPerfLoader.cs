/*
 * Loader that adds no logic of its own: the constructor hands every setting to PerfLoaderBase, and
 * each load override converts its seconds timeout to a TimeSpan and calls the base's realtime or
 * historical implementation.
 */
using System;
using System.Collections.Generic;

namespace MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap.Performance
{
    internal class SingleThreadPerfLoader : PerfLoaderBase
    {
        public SingleThreadPerfLoader(ServiceImpl service, Connection connection,
            Dictionary<int, CounterInfo> vim2MonitorFullCounterMap,
            int maxEntitiesInPerfQuery, int maxCountersInPerfQuery)
            : base(service, connection, vim2MonitorFullCounterMap, maxEntitiesInPerfQuery, maxCountersInPerfQuery)
        { }

        public override List<Api.PerfEntityMetric> LoadRealtimeMetrics(Api.IPerfQuerySpecByTime[] objects,
            Api.IPerfCounterQuerySpec[] counters, int desiredInterval, object cancelEventHandle,
            int timeoutSec, out Api.IHostErrorInfo[] hostErrorInfos)
        {
            // The out parameter must be assigned before returning, and this loader gives no
            // per-host error details, so callers always receive null.
            hostErrorInfos = null;
            // Hours and minutes are zero, so timeoutSec 90 becomes 1 min 30 s, the same TimeSpan
            // FromSeconds gives below.
            return LoadRealtimeMetricsImpl(objects, counters, desiredInterval, new TimeSpan(0, 0, timeoutSec));
        }

        public override List<Api.PerfEntityMetric> LoadHistoricalMetrics(Api.IPerfQuerySpecByTime[] objects,
            Api.IPerfCounterQuerySpec[] counters, int interval, object cancelEventHandle, int timeoutSec)
        {
            return LoadHistoricalMetricsImpl(objects, counters, interval, TimeSpan.FromSeconds(timeoutSec));
        }
    }
}
