/*
 * Loads real-time metrics in the constructor and adds the service's VsanMonitor series when a
 * monitor exists. LoadNext then returns everything as one batch, and GetHostErrors returns any
 * host errors the loader reported.
 */
using System;
using System.Collections.Generic;

using MelneRio.DataProvider.Api;

namespace MelneRio.DataProvider.caldeRex.PerfHelper;

public class RtPerfEnum : IPerfEnum
{
  private PerfEntityMetric[] _loaded;
  private readonly IHostErrorInfo[] _hostErrorInfos;

  internal RtPerfEnum(
    ServiceImpl service,
    PerfLoaderBase loaderImpl,
    IPerfQuerySpecByTime[] querySpecs,
    IPerfCounterQuerySpec[] counterSpecs,
    int desiredInterval,
    object cancelEventHandle,
    int timeoutSec
    )
  {
    List<PerfEntityMetric> results = loaderImpl.LoadRealtimeMetrics(querySpecs, counterSpecs,
      desiredInterval, cancelEventHandle, timeoutSec,
      out _hostErrorInfos
      );

    if (service.VsanMonitor != null)
    {
      // Starting from the extreme values lets the loop widen the range to cover every query spec.
      // With no specs, startTime stays MaxValue and endTime stays MinValue.
      DateTime startTime = DateTime.MaxValue;
      DateTime endTime = DateTime.MinValue;
      foreach (var qs in querySpecs)
      {
        if (startTime > qs.StartTimeUtc)
          startTime = qs.StartTimeUtc;
        if (endTime < qs.EndTimeUtc)
          endTime = qs.EndTimeUtc;
      }

      var vsanPerfResults = service.VsanMonitor.GetPerformance(startTime, endTime);

      foreach (var r in vsanPerfResults)
      {
        // Entities with no series are skipped, so no empty metric is queued.
        if (r.Value.Count == 0)
          continue;

        // Wrap into metric
        var mr = new PerfEntityMetric();
        mr.Entity = new MoRef();
        mr.Entity.Type = r.Key.Type;
        mr.Entity.Value = r.Key.Value;

        mr.Series = r.Value.ToArray();

        // queuing
        results.Add(mr);
      }
    }

    _loaded = [.. results];
  }

  public PerfEntityMetric[] LoadNext()
  {
    var res = _loaded;
    // The first call returns the batch, and later calls return null.
    _loaded = null;
    return res;
  }

  public IHostErrorInfo[] GetHostErrors()
  {
    return _hostErrorInfos;
  }
}
