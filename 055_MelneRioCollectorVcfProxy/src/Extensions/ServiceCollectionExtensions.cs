/*
 * Registers the VCF proxy services with dependency injection, each as a singleton, so all
 * consumers from one provider share a single instance of every service.
 */
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Collector.Logs;
using MelneRio.Collector.Vcf.Proxy.ChangeSets;
using MelneRio.Collector.Vcf.Proxy.Common.Logs;
using MelneRio.Collector.Vcf.Proxy.Services;

namespace MelneRio.Collector.Vcf.Proxy.Extensions {
    public static class ServiceCollectionExtensions {
        public static void AddCollectorVcfProxy(this IServiceCollection services) {
            services.AddSingleton<IRecordMessageNotificationContract, RecordMessageNotificationContractService>();
            services.AddSingleton<IServerCollectorContract, ServerCollectorContractService>();
            services.AddSingleton<ICollectorEventsContract, CollectorEventsContractService>();
            services.AddSingleton<IVcfProxyProvider, VcfProxyProvider>();

            services.AddSingleton<IProxyStubCache, ProxyStubCache>();
            services.AddSingleton<ICollectorVcfProxy, CollectorVcfProxy>();
            services.AddSingleton<IAgentCollectorLock, AgentCollectorLock>();
            
            services.AddSingleton<IAgentStateId, AgentStateId>();
            services.AddSingleton<INotificationQueue, NotificationQueue>();
            services.AddSingleton<ICompositionFlushQueue, CompositionFlushQueue>();
            services.AddSingleton<IResultNotificationQueue, ResultNotificationQueue>();
            services.AddSingleton<INotificationsLogger, NotificationsLogger>();
            // CollectorProxyNotifierService starts its queue loop in its constructor, so that loop
            // begins when the container first resolves this service, not here.
            services.AddSingleton<ICollectorProxyNotifier, CollectorProxyNotifierService>();
            services.AddSingleton<IThreadWorkerPool, ThreadWorkerPool>();
            services.AddSingleton<IRecordMessageNotificationRepository, RecordMessageNotificationRepository>();
            
            // The two concurrency limiters are registered by their concrete type only, so
            // consumers must request the classes themselves.
            services.AddSingleton<RecordHandlerConcurrencyLimiter>();
            services.AddSingleton<RecordNotificationHandlerConcurrencyLimiter>();
        }
    }
}
