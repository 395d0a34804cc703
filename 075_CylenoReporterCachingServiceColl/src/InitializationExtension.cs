/*
 * Configures and starts the collector. AddCollector binds three configuration sections and
 * registers the factories, the queue and the wrappers. ExecuteCollectorServicesInNewDataBaseScope
 * then builds the long-running services by hand and runs them together. The two methods meet in
 * CustomScopeInstanceHolder: each ExternallyOwned registration only hands out an object that the
 * second method has already stored with SetInstance.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Collector.Auxiliary;
using Cyleno.Reporter.CachingService.Collector.Tasks.Factories;
using Cyleno.Reporter.CachingService.Collector.Tasks.Flow;
using Cyleno.Reporter.CachingService.Collector.Tasks.Tasks.Context;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.AsyncTasks;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector
{
    public static class InitializationExtension
    {
        public static IServiceCollection AddCollector(
            this IServiceCollection services,
            IConfiguration configuration)
        {
            // Add configurations.

            services.Configure<CollectorConfiguration>(configuration.GetSection("Collector"));
            // Each options type is bound to its own top-level section, so a missing section leaves
            // that type at its default property values.
            services.Configure<DataSetPreparationConfiguration>(configuration.GetSection("DataSetPreparation"));
            services.Configure<AsyncTaskManagementConfiguration>(configuration.GetSection("AsyncTaskManagement"));

            // Add services.

            services.AddTransient<ITaskExecutorFactory, TaskExecutorFactory>();
            services.AddTransient<ITaskExecutionContextFactory, TaskExecutionContextFactory>();
            services.AddTransient<ITaskFactory, Tasks.Factories.TaskFactory>();
            services.AddTransient<ITaskDefinitionFactory, TaskDefinitionFactory>();

            // The factory is registered as transient, so each resolution builds a new TaskQueue.
            // ExecuteCollectorServicesInNewDataBaseScope relies on this to get two distinct
            // queues.
            services.AddTransient<ITaskQueue>(sp =>
            {
                return new TaskQueue(sp.GetRequiredService<IOptionsSnapshot<CollectorConfiguration>>());
            });

            services.AddSingleton<ReporterContextRepository>();

            // These wrappers construct nothing: they fetch what CustomScopeInstanceHolder holds
            // for the type. The null-forgiving operator only silences the compiler, so resolving a
            // wrapper is meaningful only after the matching SetInstance.
            services.AddTransient<ExternallyOwned<ITaskManager>>(sp => new ExternallyOwned<ITaskManager>(
                sp.GetRequiredService<CustomScopeInstanceHolder>().GetInstance<TaskManager>()!));
            services.AddTransient<ExternallyOwned<global::Cyleno.Reporter.CachingService.Common.Models.AsyncTasks.IAsyncTaskManager>>(sp =>
                new ExternallyOwned<IAsyncTaskManager>(sp.GetRequiredService<CustomScopeInstanceHolder>()
                    .GetInstance<AsyncTaskManager>()!));

            services.AddTransient<IEventLogManager, Tasks.EventLog.EventLogManager>();

            services.AddTransient<ExternallyOwned<ReporterStateProvider>>(sp =>
                new ExternallyOwned<ReporterStateProvider>(sp.GetRequiredService<CustomScopeInstanceHolder>()
                    .GetInstance<ReporterStateProvider>()!));

            services.AddTransient<IInstantCollector, InstantCollector>();

            return services;
        }

        /// <summary>
        /// Builds each collector service from the given provider and stores it in
        /// CustomScopeInstanceHolder in dependency order. It then runs all four background loops.
        /// </summary>
        public static async Task ExecuteCollectorServicesInNewDataBaseScope(
            this IServiceProvider sp,
            CancellationToken cancellationToken)
        {
            var customScopeInstanceHolder = sp.GetRequiredService<CustomScopeInstanceHolder>();

            var collectorTaskQueue = sp.GetRequiredService<ITaskQueue>();
            // This second resolution of the transient ITaskQueue gives a separate queue.
            // TaskManager receives both queues, while each runner gets only its own.
            var dataSetPreparationTaskQueue = sp.GetRequiredService<ITaskQueue>();

            var taskManager = new TaskManager(
                collectorTaskQueue,
                dataSetPreparationTaskQueue,
                sp.GetRequiredService<ITaskDefinitionFactory>(),
                sp.GetRequiredService<ITaskFactory>(),
                sp.GetRequiredService<ITaskExecutionContextFactory>(),
                sp.GetRequiredService<ITaskExecutorFactory>(),
                sp.GetRequiredService<IEventLogManager>());
            // The task manager is stored before the scheduler is built, because the scheduler's
            // ExternallyOwned<ITaskManager> argument is read from the holder.
            await customScopeInstanceHolder.SetInstance(taskManager);

            // The same instance is passed straight to the scheduler and also stored, so
            // ExternallyOwned<ReporterStateProvider> consumers share it.
            var backupServersStateProvider = new ReporterStateProvider(
                sp.GetRequiredService<ILogger<ReporterStateProvider>>());
            await customScopeInstanceHolder.SetInstance(backupServersStateProvider);

            var taskSchedulerService = new global::Cyleno.Reporter.CachingService.Collector.Tasks.Flow.TaskScheduler(
                sp.GetRequiredService<ExternallyOwned<ITaskManager>>(),
                sp.GetRequiredService<IOptionsSnapshot<CollectorConfiguration>>(),
                sp.GetRequiredService<IReporterRegistrationInfoRepository>(),
                sp.GetRequiredService<IRepositoryFactory>(),
                backupServersStateProvider,
                sp.GetRequiredService<IReporterClientFactory>(),
                sp.GetRequiredService<ILogger<global::Cyleno.Reporter.CachingService.Collector.Tasks.Flow.TaskScheduler>>());
            await customScopeInstanceHolder.SetInstance(taskSchedulerService);

            // ConcurrencyLimit is read once and passed as a plain value, so later configuration
            // changes do not reach a running runner.
            var collectorTaskRunnerService = new CollectorTaskRunner(
                collectorTaskQueue,
                sp.GetRequiredService<IOptionsSnapshot<CollectorConfiguration>>().Value.ConcurrencyLimit,
                sp.GetRequiredService<ILogger<CollectorTaskRunner>>());
            await customScopeInstanceHolder.SetInstance(collectorTaskRunnerService);

            var dataSetPreparationTaskRunnerService = new DataSetPreparationTaskRunner(
                dataSetPreparationTaskQueue,
                sp.GetRequiredService<IOptionsSnapshot<DataSetPreparationConfiguration>>().Value.ConcurrencyLimit,
                sp.GetRequiredService<ILogger<DataSetPreparationTaskRunner>>());
            await customScopeInstanceHolder.SetInstance(dataSetPreparationTaskRunnerService);

            var asyncTaskManager = new AsyncTaskManager(
                sp.GetRequiredService<IOptionsSnapshot<AsyncTaskManagementConfiguration>>(),
                sp.GetRequiredService<ILogger<AsyncTaskManager>>());
            // This is stored last, so ExternallyOwned<IAsyncTaskManager> resolves in this scope
            // only after this point.
            await customScopeInstanceHolder.SetInstance(asyncTaskManager);

            // Task.WhenAll completes only when all four loops have ended. If any loop faults, its
            // exception surfaces here after the rest finish.
            await Task.WhenAll(
                taskSchedulerService.ExecuteAsync(cancellationToken),
                collectorTaskRunnerService.ExecuteAsync(cancellationToken),
                dataSetPreparationTaskRunnerService.ExecuteAsync(cancellationToken),
                asyncTaskManager.ExecuteAsync(cancellationToken));
        }
    }
}
