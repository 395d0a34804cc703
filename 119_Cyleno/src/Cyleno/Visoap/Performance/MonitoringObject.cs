/*
 * Holds one entity to query for performance data, plus what the loader caches for it: the provider
 * summary, real-time metric ids and historical metric ids keyed by sampling period.
 */
using System.Collections.Generic;
using Evteto.Calderex.Vim;

namespace Cyleno.Visoap.Performance
{
    public class MonitoringObject
    {
        internal readonly _PerfHelperAPI.IMoRef Entity;
        internal PerfProviderSummary VimPerfProvider;
        internal PerfMetricId[] VimRealTimePerfMetricIds;
        internal Dictionary<int, PerfMetricId[]> VimHistoricalPerfMetricIds = new Dictionary<int, PerfMetricId[]>();

        public MonitoringObject(_PerfHelperAPI.IMoRef i_Entity)
        {
            Entity = i_Entity;
        }
    }
}
