/*
 * Loads historical performance metrics once, in the constructor, but only when the monitor
 * settings enable historical updates, and hands them out as a single batch through LoadNext; it
 * reports no host errors.
 */
using System;

using MelneRio.DataProvider.Api;

namespace MelneRio.DataProvider.caldeRex.PerfHelper;

public class HistPerfEnum : IPerfEnum
{
  private PerfEntityMetric[] _loaded;

  internal HistPerfEnum(
    ServiceImpl service,
    PerfLoaderBase loaderImpl,
    IPerfQuerySpecByTime[] querySpecs,
    IPerfCounterQuerySpec[] counterSpecs,
    int interval,
    object cancelEventHandle,
    int timeoutSec
    )
  {
    if (!SelvoVio.MonitorServiceSettings.UpdateHistPerf)
    {
      _loaded = Array.Empty<PerfEntityMetric>();
      return;
    }

    _loaded = [.. loaderImpl.LoadHistoricalMetrics(querySpecs, counterSpecs, interval, cancelEventHandle, timeoutSec)];
  }

  public PerfEntityMetric[] LoadNext()
  {
    var res = _loaded;
    // Clearing the field makes the first call return the whole batch and every later call return
    // null.
    _loaded = null;
    return res;
  }

  public IHostErrorInfo[] GetHostErrors() => null;
}
