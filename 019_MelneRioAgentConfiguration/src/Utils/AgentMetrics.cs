/*
 * Publishes timings for the GetVcfProxy path and a thread-pool lag figure as observable counters
 * on one Meter. Callers wrap each timed call in the IDisposable returned by MeasureGetVcfProxy.
 * The counters pull their values from the two sources only when a metrics listener collects.
 */
using System;
using System.Diagnostics.Metrics;

namespace MelneRio.Agent.Configuration.Utils;

public static class AgentMetrics
{
    private static readonly Meter Meter = 
        new("MelneRio.Agent");

    private static readonly AgentMetricsSources.ThreadPoolLagSource ThreadPoolLagCalc = new();
    private static readonly AgentMetricsSources.CodeBlockMetricsSource GetVcfProxyTime = new();
    
    private static readonly ObservableCounter<float> GetVcfProxyAvgTimeCounter = Meter.CreateObservableCounter(
        "GetVcfProxyCallTimeAverage", () => GetVcfProxyTime.GetValue().AvgTime,
        "sec");
    
    private static readonly ObservableCounter<float> GetVcfProxyMaxTimeCounter = Meter.CreateObservableCounter(
        "GetVcfProxyCallTimeMax", () => GetVcfProxyTime.GetValue().MaxTime,
        "sec");
    
    private static readonly ObservableCounter<float> GetVcfProxyCallsCounter = Meter.CreateObservableCounter(
        "GetVcfProxyCalls", () => GetVcfProxyTime.GetValue().CallsInSec,
        "Calls / 1 sec");
    
    private static readonly ObservableCounter<float> ThreadPoolLagCounter = Meter.CreateObservableCounter(
        "ThreadPoolLag", 
        () => (float)ThreadPoolLagCalc.GetValue(),
        "msec");

    /// <summary>
    /// Reading each static field makes the type's static initializers run, so the counters exist on
    /// the Meter before any listener subscribes, not only at the first measurement.
    /// </summary>
    public static void Init()
    {
        _ = Meter;
        _ = GetVcfProxyAvgTimeCounter;
        _ = GetVcfProxyMaxTimeCounter;
        _ = GetVcfProxyCallsCounter;
        _ = ThreadPoolLagCounter;
    }

    public static IDisposable MeasureGetVcfProxy()
    {
        return GetVcfProxyTime.Measure();
    }
}
