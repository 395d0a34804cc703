/*
 * Builds a task execution context from a fresh dependency injection scope. CreateAsync opens the
 * scope and resolves configuration, repositories, logging and task services from it. It then looks
 * up the registered reporter and asks the client factory for a client bound to that reporter. The
 * resulting object owns the scope, so the services it exposes stay tied to the context's lifetime.
 * Disposing the context releases the scope together with what the scope created.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Collector.Auxiliary;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.AsyncTasks;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Tasks.Context
{
    /// <summary>
    /// Instances can only be obtained through CreateAsync, because the constructor is private.
    /// </summary>
    internal class SimpleCollectionExecutionContext : ITaskExecutionContext, IDisposable
    {
        /// <summary>
        /// Owned scope from which every exposed service was resolved. Disposing it disposes the
        /// disposable scoped and transient services it created, so those properties must not be
        /// used after Dispose.
        /// </summary>
        private readonly IServiceScope _serviceScope;

        public Guid ReporterUid { get; }

        public IReporterClient ReporterClient { get; }

        public CollectorConfiguration CollectingConfiguration { get; }

        public DataSetPreparationConfiguration DataSetPreparationConfiguration { get; }

        public IRepositoryFactory RepositoryFactory { get; }

        public ILoggerFactory LoggerFactory { get; }

        public IAsyncTaskManager AsyncTaskManager { get; }

        public ReporterStateProvider ReporterStateProvider { get; }

        public ReporterContextRepository ContextRepository { get; }

        /// <summary>
        /// Copies each bundled argument into its matching member and performs no validation.
        /// </summary>
        private SimpleCollectionExecutionContext(ConstructionArguments arguments)
        {
            _serviceScope = arguments.ServiceScope;
            this.ReporterUid = arguments.ReporterUid;
            this.ReporterClient = arguments.ReporterClient;
            this.CollectingConfiguration = arguments.CollectingConfiguration;
            this.DataSetPreparationConfiguration = arguments.DataSetPreparationConfiguration;
            this.RepositoryFactory = arguments.RepositoryFactory;
            this.LoggerFactory = arguments.LoggerFactory;
            this.AsyncTaskManager = arguments.AsyncTaskManager;
            this.ReporterStateProvider = arguments.ReporterStateProvider;
            this.ContextRepository = arguments.ContextRepository;
        }

        /// <summary>
        /// Order matters here. The scope must exist before anything is resolved, and the reporter
        /// info must be fetched before the client can be built from it. The caller owns the
        /// returned context and must dispose it.
        /// </summary>
        public static async Task<SimpleCollectionExecutionContext> CreateAsync(IServiceScopeFactory serviceScopeFactory)
        {
            IServiceScope serviceScope = serviceScopeFactory.CreateScope();
            // GetRequiredService throws if the type is not registered, so a missing registration
            // fails creation instead of yielding null members.
            IReporterRegistrationInfoRepository? registrationInfoRepository = serviceScope.ServiceProvider.GetRequiredService<IReporterRegistrationInfoRepository>();
            IReporterClientFactory? reporterClientFactory = serviceScope.ServiceProvider.GetRequiredService<IReporterClientFactory>();

            // The reporter uid and the client both come from this single lookup, so they always
            // refer to the same registered reporter.
            var reporterInfo = await GetRegisteredReporterInfoAsync(registrationInfoRepository);
            return new SimpleCollectionExecutionContext(
                new ConstructionArguments(
                    serviceScope,
                    reporterInfo.ReporterUid,
                    reporterClientFactory.GetClient(reporterInfo),
                    serviceScope.ServiceProvider.GetRequiredService<IOptions<CollectorConfiguration>>().Value,
                    serviceScope.ServiceProvider.GetRequiredService<IOptions<DataSetPreparationConfiguration>>().Value,
                    serviceScope.ServiceProvider.GetRequiredService<IRepositoryFactory>(),
                    serviceScope.ServiceProvider.GetRequiredService<ILoggerFactory>(),
                    serviceScope.ServiceProvider.GetRequiredService<ExternallyOwned<IAsyncTaskManager>>().Value,
                    serviceScope.ServiceProvider.GetRequiredService<ExternallyOwned<ReporterStateProvider>>().Value,
                    serviceScope.ServiceProvider.GetRequiredService<ReporterContextRepository>()));
        }

        /// <summary>
        /// Ends the lifetime of everything resolved in CreateAsync.
        /// </summary>
        public void Dispose()
        {
            this._serviceScope.Dispose();
        }

        private static async Task<RegisteredReporterInfo> GetRegisteredReporterInfoAsync(IReporterRegistrationInfoRepository registrationInfoRepository)
        {
            IEnumerable<RegisteredReporterInfo> reportersInfos = await registrationInfoRepository.GetReporters();
            // When several reporters are registered, the first one in the sequence returned by the
            // repository is used. When none are registered, First throws
            // InvalidOperationException, and creation fails.
            return reportersInfos.First();
        }

        /// <summary>
        /// Groups all constructor inputs so the private constructor takes a single parameter.
        /// </summary>
        private record ConstructionArguments(IServiceScope ServiceScope,
            Guid ReporterUid,
            IReporterClient ReporterClient,
            CollectorConfiguration CollectingConfiguration,
            DataSetPreparationConfiguration DataSetPreparationConfiguration,
            IRepositoryFactory RepositoryFactory,
            ILoggerFactory LoggerFactory,
            IAsyncTaskManager AsyncTaskManager,
            ReporterStateProvider ReporterStateProvider,
            ReporterContextRepository ContextRepository);
    }
}
