/*
 * Bundles the services a proxy component needs, so one reference reaches all of them: the provider
 * and stub cache, the event and result notification queues, the record notification flags, two
 * concurrency limiters, the agent lock, the thread worker pool, the logger factory, notifications
 * logger, notifier, composition flush queue and per-agent state ids.
 */
using Microsoft.Extensions.Logging;
using MelneRio.Collector.Vcf.Proxy.ChangeSets;
using MelneRio.Collector.Vcf.Proxy.Common.Logs;
using MelneRio.Collector.Vcf.Proxy.Items;

namespace MelneRio.Collector.Vcf.Proxy.Services;

public interface ICollectorVcfProxy
{
    IVcfProxyProvider ProxyProvider { get; }
    IProxyStubCache ProxyStubCache { get; }
    INotificationQueue NotificationQueue { get; }
    IResultNotificationQueue ResultNotificationQueue { get; }
    IRecordMessageNotificationRepository RecordMessageNotificationRepository { get; }
    RecordHandlerConcurrencyLimiter RecordHandlerConcurrencyLimiter { get; }
    RecordNotificationHandlerConcurrencyLimiter RecordNotificationHandlerConcurrencyLimiter { get; }
    ILoggerFactory LoggerFactory { get; }
    IAgentCollectorLock AgentCollectorLock { get; }
    IThreadWorkerPool ThreadWorkerPool { get; }
    INotificationsLogger NotificationsLogger { get; }
    ICollectorProxyNotifier CollectorProxyNotifier { get; }
    ICompositionFlushQueue CompositionFlushQueue { get; }
    IAgentStateId AgentsStates { get; }
}
