/*
 * Collects vSAN statistics from each connected, vSAN-enabled host in the entity cache and feeds
 * them to one shared analyzer, which GetPerformance later reads back from. collectImpl starts two
 * asynchronous SOAP queries per host, then polls them round-robin until every pair completes or
 * one minute passes. Each finished pair of JSON results is trimmed, deserialized and handed to the
 * analyzer with its host.
 */
namespace MelneRio.DataProvider.caldeRex.PerfHelper;

using Api;
using Api.EntityInterfaces.EvteTo;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

/// <summary>
/// Monitor for getting perfomance data about vSan datastores
/// </summary>
public class VsanMonitor : MonitorBase, IVsanMonitor
{
    /// <summary>
    /// Passed to the base as milliseconds, so 20 becomes 20000.
    /// </summary>
    private const int m_SamplesIntervalSec = 20; // seconds

    /// <summary>
    /// Keeps a host together with its two pending query tasks, so both can be checked together and
    /// the results routed to that host.
    /// </summary>
    private class VimapiWaitData
    {
        public HostSystem Host;
        public Task<string> StatsLoadResult;
        public Task<string> CmmdsLoadResult;
    }

    private readonly ServiceImpl        m_Service;
    private readonly Connection         m_Connection;
    private readonly VsanStatAnalyzer   m_StatAnalyzer = new VsanStatAnalyzer();
    private readonly TimeSpan           m_CollectTimeout = new TimeSpan(0, 1, 0);  //1 minute

    public VsanMonitor(ServiceImpl i_Service, Connection i_Connection)
        : base("vSan", m_SamplesIntervalSec * 1000, false)
    {
        m_Service = i_Service;
        m_Connection = i_Connection;
    }

    /// <summary>
    /// Ignores case and any leading or trailing spaces and braces, so "{AB-1}" equals " ab-1 ". If
    /// either side is null the result is false, even when both are null.
    /// </summary>
    public static bool IsEqualGuidStrings(string i_S1, string i_S2)
    {
        if (i_S1 == null || i_S2 == null)
            return false;
        return String.Compare(i_S1.Trim(' ', '{', '}'), i_S2.Trim(' ', '{', '}'), true) == 0;
    }

    public void SetCounters(string[] counters)
    {
    }

    public Dictionary<IMoRef, List<PerfMetricIntSeries>> GetPerformance(DateTime startTime, DateTime endTime)
    {
        return m_StatAnalyzer.GetPerformance(m_Service, startTime, endTime);
    }

    protected override void collectImpl()
    {
        var curEnty = m_Service.EntityManager.RoEntityCache;
        // Without a cache nothing is collected in this cycle.
        if (curEnty == null)
        {
            return;
        }

        var waitTasks = new List<VimapiWaitData>();
        foreach (var mor in curEnty)
        {
            if (mor.Type != "HostSystem")
                continue;

            var host = (HostSystem)mor;
            if (!host.IsVsanEnabled || host.VsanInternalSystem == null || host.ConnectionState != HsConnectionStates.Connected)
                continue;

            // A query that throws while starting is logged and only that host is skipped. If the
            // CMMDS query throws after the stats query has started, the host is not queued.
            try
            {
                var curTask = new VimapiWaitData
                {
                    Host = host,
                    StatsLoadResult = m_Connection.SoapService.QueryVsanStatisticsAsync(host.VsanInternalSystem, new[] { "lsom", "plog", "dom-objects", "dom" })
                };
                var cmmdsQuery = new Evteto.Calderex.Vim.HostVsanInternalSystemCmmdsQuery { type = "DISK" };
                curTask.CmmdsLoadResult = m_Connection.SoapService.QueryCmmdsAsync(host.VsanInternalSystem, new[] { cmmdsQuery });
                waitTasks.Add(curTask);
            }
            catch (Exception e)
            {
                Log.Instance.Error(e, $"Failed to run vSan queries for host {host.Name} ({mor.Value})");
            }
        }

        var curTimer = Stopwatch.StartNew();

        int curIndex = 0;
        // When the current entry's two tasks are done it is processed, removed and the scan
        // restarts at 0. Otherwise the index advances and wraps to 0 after the last entry.
        while (waitTasks.Count > 0)
        {
            if (waitTasks[curIndex].StatsLoadResult.IsCompleted && waitTasks[curIndex].CmmdsLoadResult.IsCompleted)
            {
                Exception ex = null;
                try
                {
                    string statsJson = waitTasks[curIndex].StatsLoadResult.GetAwaiter().GetResult();
                    // Surrounding quotes and spaces are stripped so the string can be parsed as
                    // JSON.
                    statsJson = statsJson.Trim('"', ' ');

                    var cmmdsJson = waitTasks[curIndex].CmmdsLoadResult.GetAwaiter().GetResult();
                    cmmdsJson = cmmdsJson.Trim('"', ' ');

                    var stats = JsonConvert.DeserializeObject(statsJson);
                    var cmmds = JsonConvert.DeserializeObject(cmmdsJson);

                    m_StatAnalyzer.Process(waitTasks[curIndex].Host, stats, cmmds);
                }
                catch (Microsoft.CSharp.RuntimeBinder.RuntimeBinderException e)
                {
                    ex = e;
                }
                catch (Exception e)
                {
                    ex = e;
                }

                if (ex != null)
                {
                    Log.Instance.Error(ex, $"Failed to load/process vSan data for host {waitTasks[curIndex].Host.Name} ({waitTasks[curIndex].Host.Value})");
                }

                // The entry is removed whether processing succeeded or failed, so a failing host
                // cannot stall the loop.
                waitTasks.RemoveAt(curIndex);
                curIndex = 0;
            }
            else
            {
                if (curIndex < waitTasks.Count - 1)
                {
                    ++curIndex;
                }
                else
                {
                    curIndex = 0;
                }
            }

            // Checked on every pass. Hosts still pending are logged and then left behind, not
            // awaited.
            if (curTimer.Elapsed > m_CollectTimeout)
            {
                foreach (var task in waitTasks)
                {
                    Log.Instance.Error("Timeout was reached while getting vSan statistics for " + task.Host.Name);
                }

                break;
            }

            // The 1 ms pause stops the polling loop from spinning at full CPU.
            System.Threading.Thread.Sleep(1);
        }
    }
}
