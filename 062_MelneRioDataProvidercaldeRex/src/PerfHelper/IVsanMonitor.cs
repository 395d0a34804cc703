/*
 * Disposable monitor contract: an Enabled switch, a setter for counter names, and a query
 * returning integer metric series per object reference over a start–end window.
 */
using System;
using System.Collections.Generic;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public interface IVsanMonitor : IDisposable
    {
        bool Enabled { get; set; }
        void SetCounters(string[] counters);
        Dictionary<Api.IMoRef, List<Api.PerfMetricIntSeries>> GetPerformance(DateTime startTime, DateTime endTime);
    }
}
