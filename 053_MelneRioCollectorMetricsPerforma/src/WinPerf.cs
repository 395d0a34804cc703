/*
 * Collects Windows performance counters over WMI through a PerfRetriever. Host query state is
 * built once and then refreshed on every collection. The retriever is created lazily and turns
 * each sample into an Updated record through SampleToRecord. Any failure discards the retriever so
 * the next cycle starts with a new one.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Foundation.Connector;
using MelneRio.Collector.Foundation.Facade.Items;
using MelneRio.Collector.Metrics.Performance.Loader;

namespace MelneRio.Collector.Metrics.Performance;

public class WinPerf : PerfLoop
{
    public const string Source = "Windows";

    private PerfRetriever? m_perf_retriever;

    private PerfRetriever.PerfHostInfo m_host_info;

    private ITarget Target { get; }

    public WinPerf(IDeploymentData data, IConnector connector, ILogger logger, CancellationToken termination)
        : base(data, logger, termination)
    {
        Target = connector.GetTarget(ConnectionTarget.WindowsWmi);

        m_host_info = new PerfRetriever.PerfHostInfo();
        // The host name given to the retriever is this collection's Id as a string.
        m_host_info.HostName = Id.ToString();
        m_host_info.Query = new PerfQuery();
    }

    private List<IMoRef> perfdel_GetMoref(PerfCategoryInfo.PerfCategory i_Category, string i_FullInstance, IMoRef[] i_Entities, string i_ServerName)
    {
        // The retriever's entities are returned as a new list, or null when none are given.
        return i_Entities.Length > 0 ? i_Entities.ToList() : null;
    }

    protected override async Task<ICompositionSet> AsyncCollect(CancellationToken cancellationToken)
    {
        using var logOp = Logger.Operation();
        
        m_host_info.MoRef = null;

        // Counters are cleared and re-added each cycle, so a change in the Counters property takes
        // effect on the next collection.
        m_host_info.Query.Counters.Clear();
    
        PerfRetriever.AddQueryCounters(Counters.Select(e => new KeyValuePair<string, bool>(e, false)).ToList(), m_host_info.Query, null);

        if (m_host_info.MoRef == null)
        {
            // The first entity is used as the host MoRef, and the full list is copied into
            // Entities.
            m_host_info.MoRef = Entities[0];
            m_host_info.Entities = new List<IMoRef>(Entities);
        }

        try
        {
            if (m_perf_retriever == null)
            {
                m_perf_retriever = new PerfRetriever();
                m_perf_retriever.AddMorefDelegate(perfdel_GetMoref, "");
            }

            return await m_perf_retriever.LoadHostPerformance(m_host_info, Target, (moref, counter, instance, timestamp, interval, value) => new CompositionRecordItem
                {
                    Kind = ECompositionRecordKind.Updated,
                    Value = SampleToRecord(moref, counter, instance, timestamp, interval, value)
                }, Class, cancellationToken, LoopInterval);
        }
        catch (Exception ex)
        {
            Logger.Error(ex);
            // Dropping the retriever forces a new one, with its delegate registered again, on the
            // next call; the exception is still rethrown to the caller.
            m_perf_retriever = null;
            throw;
        }
    }
}
