/*
 * Runs loads through the shared implementations in PerfLoaderBase with no extra work of its own:
 * both overrides pass their arguments on unchanged and call them directly.
 */
using System;
using System.Collections.Generic;
using _PerfHelperAPI;
using Evteto.Calderex.Vim;


namespace Cyleno.Visoap.Performance
{
	class SingleThreadPerfLoader : PerfLoaderBase
	{
		public SingleThreadPerfLoader(CSoapConnection i_Service, Dictionary<int, CounterInfo> i_Vim2MonitorCounterMap, int i_MaxEntitiesInPerfQuery)
			: base(i_Service, i_Vim2MonitorCounterMap, i_MaxEntitiesInPerfQuery)
		{

		}
		/// <summary>
		/// Returns whatever the base implementation returns, and lets its exceptions propagate
		/// unchanged.
		/// </summary>
		public override PerfEntityMetricBase[] LoadRealtimeMetrics(IList<MonitoringObject> i_Objects, DateTime i_StartTimeLocal, DateTime i_EndTimeLocal)
		{
			return loadRealtimeMetricsImpl(i_Objects, i_StartTimeLocal, i_EndTimeLocal);
		}
		public override PerfEntityMetricBase[] LoadHistoricaMetrics(IList<MonitoringObject> i_Objects, DateTime i_StartTimeLocal, DateTime i_EndTimeLocal, int i_Interval)
		{
			return loadHistoricalMetricsImpl(i_Objects, i_StartTimeLocal, i_EndTimeLocal, i_Interval);
		}
	}
}
