/*
 * Bundles the services that the VCF collector proxy depends on and exposes them as read-only
 * properties. The constructor stores each injected dependency in the property of matching role.
 * Consumers can then reach the stub cache, notification queues, concurrency limiters, lock, worker
 * pool, flush queue and loggers through one object. It adds no behaviour of its own.
 */
using MelneRio.Collector.Vcf.Proxy.ChangeSets;
using MelneRio.Collector.Vcf.Proxy.Common.Logs;
using Microsoft.Extensions.Logging;

namespace MelneRio.Collector.Vcf.Proxy.Services
{
    public class CollectorVcfProxy : ICollectorVcfProxy
    {
        /// <summary>
        /// Arguments are stored exactly as passed, without checks, so a dependency injection
        /// container that resolves this type supplies every service from its registrations.
        /// </summary>
        public CollectorVcfProxy(IVcfProxyProvider proxyProvider,
            IProxyStubCache proxyStubCache,
            INotificationQueue notificationQueue,
            IResultNotificationQueue resultNotificationQueue,
            ICollectorProxyNotifier collectorProxyNotifier,
            IRecordMessageNotificationRepository recordMessageNotificationRepository,
            RecordHandlerConcurrencyLimiter recordHandlerConcurrencyLimiter,
            RecordNotificationHandlerConcurrencyLimiter recordNotificationHandlerConcurrencyLimiter,
            ILoggerFactory loggerFactory,
            IAgentCollectorLock agentCollectorLock,
            IThreadWorkerPool threadWorkerPool,
            INotificationsLogger notificationsLogger,
            ICompositionFlushQueue compositionFlushQueue,
            IAgentStateId agentsStates)
        {
            this.ProxyProvider = proxyProvider;
            this.ProxyStubCache = proxyStubCache;
            this.NotificationQueue = notificationQueue;
            this.ResultNotificationQueue = resultNotificationQueue;
            this.CollectorProxyNotifier = collectorProxyNotifier;
            this.RecordMessageNotificationRepository = recordMessageNotificationRepository;
            this.RecordHandlerConcurrencyLimiter = recordHandlerConcurrencyLimiter;
            this.RecordNotificationHandlerConcurrencyLimiter = recordNotificationHandlerConcurrencyLimiter;
            this.LoggerFactory = loggerFactory;
            this.AgentCollectorLock = agentCollectorLock;
            this.ThreadWorkerPool = threadWorkerPool;
            this.NotificationsLogger = notificationsLogger;
            this.CompositionFlushQueue = compositionFlushQueue;
            this.AgentsStates = agentsStates;
        }

        /// <summary>
        /// All properties are getter-only, so each dependency set in the constructor stays the same
        /// for the object's whole lifetime.
        /// </summary>
        public IVcfProxyProvider ProxyProvider { get; }
        public IProxyStubCache ProxyStubCache { get; }
        public INotificationQueue NotificationQueue { get; }
        public IResultNotificationQueue ResultNotificationQueue { get; }
        public ICollectorProxyNotifier CollectorProxyNotifier { get; }
        public IRecordMessageNotificationRepository RecordMessageNotificationRepository { get; }
        /// <summary>
        /// The two limiters are injected as concrete classes rather than interfaces, so a
        /// registration must provide exactly those types.
        /// </summary>
        public RecordHandlerConcurrencyLimiter RecordHandlerConcurrencyLimiter { get; }
        public RecordNotificationHandlerConcurrencyLimiter RecordNotificationHandlerConcurrencyLimiter { get; }
        public ILoggerFactory LoggerFactory { get; }
        public IAgentCollectorLock AgentCollectorLock { get; }
        public IThreadWorkerPool ThreadWorkerPool { get; }
        public INotificationsLogger NotificationsLogger { get; }
        public ICompositionFlushQueue CompositionFlushQueue { get; }
        public IAgentStateId AgentsStates { get; }
    }
}
