/*
 * Exposes realtime and historical performance enumerations over a counter map that the constructor
 * fills from the server's perfCounter property. InitLoader must run before either Create method.
 * It disposes any earlier loader and picks the multi-threaded loader only when enableMt is set and
 * the connection is to a virtual center, otherwise the single-threaded one. The Create methods
 * hand the current loader and the timeout properties to the enumerators. vSAN counter setup
 * happens once, on the first realtime request made while a vSAN monitor exists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap.Performance;
using Vim = Evteto.Calderex.Vim;

namespace MelneRio.DataProvider.caldeRex.PerfHelper;

public class PerfMonitor : IPerfManager, IVwPerfManager, IDisposable
{
    private readonly Connection _connection;
    private readonly ServiceImpl _service;
    private readonly Vim::ManagedObjectReference _vimPerfManager;
    /// <summary>
    /// Keyed by server counter key; the same dictionary instance is passed to every loader.
    /// </summary>
    private readonly Dictionary<int, CounterInfo> _vim2MonitorFullCounterMap = [];
    private PerfLoaderBase _loader;
    private bool _vsanInitialized;

    /// <summary>
    /// Timeouts in seconds, handed to the realtime and historical enumerators when they are
    /// created.
    /// </summary>
    public int RtQueryTimeoutSec { get; set; } = 300;

    public int HistQueryTimeoutSec { get; set; } = 900;

    #region Constructor

    public PerfMonitor(ServiceImpl service, Connection connection)
    {
        _service = service;
        _connection = connection;
        _vimPerfManager = _connection.VimSic.perfManager;
        CreateVim2MonitorCounterMap();
    }

    #endregion

    #region IVwPerfManager Members

    public void Dispose()
    {
        (_loader as IDisposable)?.Dispose();
    }

    public void InitLoader(int maxEntitiesInPerfQuery, int maxCountersInPerfQuery,
        bool enableMt, int mtThreadCount, int mtHostsPerThread)
    {
        (_loader as IDisposable)?.Dispose();
        _loader = null;

        // Both loader constructors read historical intervals from the server. If that throws,
        // _loader stays null and the Create methods keep refusing.
        if (enableMt && _connection.IsVirtualCenter)
            _loader = new MultiThreadPerfLoader(_service, _connection, _vim2MonitorFullCounterMap,
                maxEntitiesInPerfQuery, maxCountersInPerfQuery,
                mtThreadCount, mtHostsPerThread);
        else
            _loader = new SingleThreadPerfLoader(_service, _connection, _vim2MonitorFullCounterMap,
                maxEntitiesInPerfQuery, maxCountersInPerfQuery);
    }

    public IPerfEnum CreateRealtimeEnumByTime(IPerfQuerySpecByTime[] querySpecs,
        IPerfCounterQuerySpec[] counterQuerySpecs, int desiredInterval, object cancelEventHandle)
    {
        if (_loader == null)
            throw new InvalidOperationException("Not initialized. Call InitLoader first");

        #region vSan counters settings

        // The flag is set even when no vSAN counters were requested, so later requests never
        // change the monitor's counters.
        if (_service.VsanMonitor != null && !_vsanInitialized)
        {
            var vsanCounters = GetVsanCounters(counterQuerySpecs);
            if (vsanCounters != null && vsanCounters.Length > 0)
            {
                _service.VsanMonitor.SetCounters(vsanCounters);
                _service.VsanMonitor.Enabled = true;
            }

            _vsanInitialized = true;
        }

        #endregion

        try
        {
            return new RtPerfEnum(_service, _loader, querySpecs, counterQuerySpecs, desiredInterval,
                cancelEventHandle, RtQueryTimeoutSec);
        }
        catch (Exception ex)
        {
            Log.Instance.Error(ex, "Failed to create realtime enum");

            throw;
        }
    }

    /// <summary>
    /// Case-sensitive substring match on the counter id.
    /// </summary>
    private static string[] GetVsanCounters(IPerfCounterQuerySpec[] counters)
    {
        var result = new List<string>();
        foreach (var spec in counters)
        {
            var counter = spec.CounterId;
            if (counter.Contains("vsan"))
                result.Add(counter);
        }

        return result.ToArray();
    }

    public IPerfEnum CreateHistoricalEnumByTime(IPerfQuerySpecByTime[] querySpecs,
        IPerfCounterQuerySpec[] counterQuerySpecs, int interval, object cancelEventHandle)
    {
        if (_loader == null)
            throw new InvalidOperationException("Not initialized. Call InitLoader first");

        return new HistPerfEnum(_service, _loader, querySpecs, counterQuerySpecs, interval,
            cancelEventHandle, HistQueryTimeoutSec);
    }

    #endregion

    #region Helpers

    protected void CreateVim2MonitorCounterMap()
    {
        var filter = new Vim::PropertyFilterSpec
        {
            objectSet = [new Vim::ObjectSpec { obj = _vimPerfManager }],
            propSet =
            [
                new Vim::PropertySpec
                {
                    all = true,
                    type = _vimPerfManager.type,
                    pathSet = ["perfCounter"]
                }
            ]
        };

        var results = _connection.SoapService.RetrieveProperties(
            _connection.VimSic.propertyCollector, [filter]);
        // A null reply leaves the map empty, and repeated counter keys overwrite earlier entries.
        if (results == null)
            return;

        foreach (var result in results)
        foreach (Vim::PerfCounterInfo counterObj in result.propSet[0].val as ICollection)
        {
            var vimInfo = new CounterInfo(counterObj);
            _vim2MonitorFullCounterMap[counterObj.key] = vimInfo;
        }
    }

    #endregion
}
