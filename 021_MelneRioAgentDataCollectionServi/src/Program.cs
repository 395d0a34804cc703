/*
 * Starts the data-collection satellite host and builds its dependency-injection container. Main
 * hands two registration callbacks to ConfigureSatellite: RegisterServices for the normal service
 * and RegisterServicesForCleanUp for the clean-up container. Both callbacks first call
 * AddCommonServices. RegisterServices then adds a fixed set of singletons, reads
 * SatelliteConfig.AgentType, and adds either the master (MS SQL) or the worker (SQLite) providers.
 * It finishes with the storage-folder and database-source registrations.
 */
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.DataCollectionService.CacheDb;
using MelneRio.Agent.DataCollectionService.CacheDb.Repositories;
using MelneRio.Agent.DataCollectionService.CleanUp;
using MelneRio.Agent.DataCollectionService.Collector;
using MelneRio.Agent.DataCollectionService.Collector.DataSourcePathProvider;
using MelneRio.Agent.DataCollectionService.Collector.Encryption;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages;
using MelneRio.Agent.DataCollectionService.Collector.NotificationMessages.NotificationStrategies;
using MelneRio.Agent.DataCollectionService.EF;
using MelneRio.Agent.DataCollectionService.EF.Connection;
using MelneRio.Agent.DataCollectionService.EF.Repositories;
using MelneRio.Agent.DataCollectionService.EF.Vacuum;
using MelneRio.Agent.DataCollectionService.EF.Vacuum.Providers;
using MelneRio.Agent.DataCollectionService.Initialization;
using MelneRio.Agent.DataCollectionService.Initialization.Master;
using MelneRio.Agent.DataCollectionService.Initialization.Worker;
using MelneRio.Agent.DataCollectionService.Interface;
using MelneRio.Agent.DataCollectionService.Interface.Collector;
using MelneRio.Agent.DataCollectionService.LinuxPerformance;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Network;
using MelneRio.Agent.Security;
using MelneRio.Agent.Security.Interfaces;
using MelneRio.Collector.Logs;
using MelneRio.Collector.Vcf.Proxy.Common.Logs;

namespace MelneRio.Agent.DataCollectionService
{
    public static class Program
    {
        private static async Task<int> Main(string[] args)
        {
            // Raises the thread pool's minimum worker and I/O completion thread counts to 200, so
            // the pool can create up to that many threads on demand without its usual gradual
            // ramp-up.
            ThreadPool.SetMinThreads(200, 200);

            var host = new HostBuilder()
                .ConfigureSatellite<DataCollectionServiceConfig>(DataCollectionPackage.SatelliteType, args, RegisterServices,
                    RegisterServicesForCleanUp)
                .BuildSatelliteSafe();

            // A null host means BuildSatelliteSafe could not build it, and the process exits with
            // -1; otherwise the exit code comes from RunSatelliteSafe.
            return host == null ? -1 : host.RunSatelliteSafe();
        }

        /// <summary>
        /// Registers every service of the running satellite; the agent-type branch near the end
        /// decides which database providers the container gets.
        /// </summary>
        private static void RegisterServices(HostBuilderContext c, IServiceCollection s)
        {
            s.AddCommonServices();
            s.AddSingleton<ISQLiteBackupMaker, SQLiteBackupMaker>();
            s.AddSingleton<ISQLiteChecker, SQLiteChecker>();
            s.AddSingleton<ISQLiteFilePreparer, SQLiteFilePreparer>();
            s.AddSingleton<IRemoteContractProvider, RemoteContractProvider>();
            s.AddSingleton<IWorkerDataCollectionContract, WorkerDataCollectionContract>();
            s.AddSingleton<IMasterDataCollectionContract, MasterDataCollectionContract>();
            s.AddSingleton<IHostedService, DataCollectionBackgroundService>();
            s.AddSingleton<CollectorAccessor>();
            // Forwards the interface to the concrete CollectorAccessor registration, so both
            // resolve to one shared instance; AddCommonServices also forwards
            // IAgentWorkModeObserver to this same instance.
            s.AddSingleton<ICollectorAccessor>(x => x.GetRequiredService<CollectorAccessor>());
            s.AddSingleton<ICollectorFactory, CollectorFactory>();
            s.AddSingleton<IUserPoolContract, UserPoolContract>();
            s.AddSingleton<IClassPoolContract, ClassPoolContract>();
            s.AddSingleton<IHostPoolContract, HostPoolContract>();
            s.AddSingleton<ITaskPoolContract, TaskPoolContract>();
            s.AddSingleton<ISubscribedTasksService, SubscribedTasksService>();
            s.AddSingleton<INotificationEventInvoker, NotificationEventInvoker>();
            s.AddSingleton<ITaskContract, TaskContract>();
            s.AddSingleton<ICollectionContract, CollectionContract>();
            s.AddSingleton<IFieldMethodContract, FieldMethodContract>();
            s.AddSingleton<IMethodCallContract, MethodCallContract>();
            s.AddSingleton<IProxiedObjectContract, ProxiedObjectContract>();
            s.AddSingleton<ProxiedObjectRepository>();
            s.AddSingleton<INotificationMessageContract, NotificationMessageContract>();
            s.AddSingleton<INotificationMessageRepository, NotificationMessageRepository>();
            s.AddSingleton<IContextProvider, ContextProvider>();
            s.AddSingleton<INotificationMessageService, NotificationMessageService>();
            s.AddSingleton<INotificationMessageCacheSaver, NotificationMessageCacheSaver>();
            s.AddSingleton<INotificationMessageQueue, NotificationMessageQueue>();
            s.AddSingleton<IMessageNotifier, MessageNotifier>();
            s.AddSingleton<IThrottlingHandler, ThrottlingHandler>();
            // Both strategies stay registered; consumers that take
            // IEnumerable<IEventInvokeStrategy> get both, while a single-service resolve returns
            // the last one, PushModelEventInvokeStrategy.
            s.AddSingleton<IEventInvokeStrategy, PullModelEventInvokeStrategy>();
            s.AddSingleton<IEventInvokeStrategy, PushModelEventInvokeStrategy>();
            s.AddSingleton<IEncryptionKeyStore, EncryptionKeyStore>();
            s.AddSingleton<ICacheDbInitialization, CacheDbInitialization>();
            s.AddSingleton<ICacheDbContextProvider, CacheDbContextProvider>();
            s.AddSingleton<ICacheDbConnectionStringProvider, CacheDbConnectionStringProvider>();
            s.AddSingleton<INotificationMessageCacheRepository, NotificationMessageCacheRepository>();
            s.AddSingleton<INotificationsLogger, NotificationsLogger>();
            s.AddSingleton<IDbVacuumManager, DbVacuumManager>();
            s.AddSingleton<GeneralServiceInitialization>();
            s.RegisterSecurityServicesForSatellite();
            s.AddSingleton<IMonitorDatabaseConfigAccessor, MonitorDatabaseConfigAccessor>();
            s.AddHostedService<NotificationMessagesCacheCleanupService>();
            s.AddDatabaseFilePermissionsSetter();

            // Binds the whole configuration to SatelliteConfig; only AgentType.Master takes the
            // master branch, and every other value gets the worker registrations.
            var config = c.Configuration.Get<SatelliteConfig>();
            if (config.AgentType == AgentType.Master)
            {
                RegisterMasterAgentServices(s);
            }
            else
            {
                RegisterWorkerAgentServices(s);
            }

            s.AddSingleton<SatelliteStorageFolderProvider<DataCollectionServiceConfig>>();
            // Forwards IStorageFoldersProvider to the concrete provider registration, so both
            // resolve to the same instance.
            s.AddSingleton<IStorageFoldersProvider>(b => b.GetRequiredService<SatelliteStorageFolderProvider<DataCollectionServiceConfig>>());
            s.AddSingleton<IDatabaseSourceResolver, SatelliteDatabaseSourceResolver>();
        }

        /// <summary>
        /// Master agents take their collector and notification connection strings from MS SQL
        /// providers.
        /// </summary>
        private static void RegisterMasterAgentServices(this IServiceCollection s)
        {
            s.AddSingleton<IServiceInitialization, MasterServiceInitialization>();
            // The two AddSingleton calls with the same implementation type give two separate
            // MsSqlConnectionStringProvider instances, one per interface.
            s.AddSingleton<ICollectorDbConnectionStringProvider, MsSqlConnectionStringProvider>();
            s.AddSingleton<INotificationsDbConnectionStringProvider, MsSqlConnectionStringProvider>();
        }

        /// <summary>
        /// Worker agents keep collector and notification data in SQLite files, so only this branch
        /// registers a vacuum performer.
        /// </summary>
        private static void RegisterWorkerAgentServices(this IServiceCollection s)
        {
            s.AddSingleton<IServiceInitialization, WorkerServiceInitialization>();
            s.AddSingleton<ICollectorDbConnectionStringProvider, SQLiteCollectorDbConnectionStringProvider>();
            s.AddSingleton<INotificationsDbConnectionStringProvider, SqLiteNotificationsDbConnectionStringProvider>();
            s.AddSingleton<IDbProviderVacuumPerformer, SQLiteVacuumPerformer>();

            // The Linux performance provider is registered only when the process runs on Linux; on
            // other platforms the container has no ILinuxPerformanceProvider.
            if (System.Runtime.InteropServices.RuntimeInformation.IsOSPlatform(System.Runtime.InteropServices.OSPlatform.Linux))
            {
                s.AddSingleton<ILinuxPerformanceProvider, LinuxPerformanceProvider>();
            }
        }

        /// <summary>
        /// Builds the clean-up container: just the common path providers and
        /// DatabaseCleanUpHandler, without the collector and notification services of
        /// RegisterServices.
        /// </summary>
        private static void RegisterServicesForCleanUp(HostBuilderContext c, IServiceCollection s)
        {
            s.AddCommonServices();
            s.AddCleanUpHandler<DatabaseCleanUpHandler>();
        }

        /// <summary>
        /// Registers the database file path providers that both containers need.
        /// </summary>
        private static void AddCommonServices(this IServiceCollection s)
        {
            s.AddSingleton<ICollectorDbDataSourcePathProvider, CollectorDbDataSourcePathProvider>();
            s.AddSingleton<INotificationsDbDataSourcePathProvider, NotificationsDbDataSourcePathProvider>();
            s.AddSingleton<ICacheDbDataSourcePathProvider, CacheDbDataSourcePathProvider>();
            // The factory resolves CollectorAccessor when IAgentWorkModeObserver is first
            // requested, so the work-mode observer is the same object as ICollectorAccessor.
            s.AddSingleton<IAgentWorkModeObserver>(x => x.GetRequiredService<CollectorAccessor>());
        }
    }
}
