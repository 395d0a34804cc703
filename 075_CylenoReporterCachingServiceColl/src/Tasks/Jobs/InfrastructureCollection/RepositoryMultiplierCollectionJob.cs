/*
 * Streams repository multipliers from the Reporter service into the data set store for one
 * reporter, then records that this kind of infrastructure data has been collected. ExecuteAsync
 * takes a per-reporter lock and builds a lazy async sequence with MultipliersBatchedEnumerable. It
 * hands that sequence to the data set repository's bulk save, which pulls items from it. The
 * extraction session is opened only when that save starts enumerating, and it is disposed when
 * enumeration ends. Both constructors fill the same fields: one copies them from a prepared job
 * context, the other builds them from injected services.
 */
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Collector.Auxiliary;
using Cyleno.Reporter.CachingService.Collector.Jobs;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.InfrastructureCollection;

/// <summary>
/// Job for collection the repository multipliers
/// </summary>
public sealed class RepositoryMultiplierCollectionJob : ITaskJob
{
    private readonly Guid _reporterUid;
    private readonly ReportCollectingConfiguration _collectingConfiguration;
    private readonly IReporterClient _reporterClient;
    private readonly IRepositoryFactory _repositoryFactory;
    private readonly SemaphoreSlim _semaphore;
    private readonly ILogger _logger;

    /// <inheritdoc />
    public string JobName => "Repository infrastructure data collection";

    /// <summary>
    /// Creates an instance of <see cref="RepositoryMultiplierCollectionJob"/>
    /// </summary>
    /// <param name="jobContext">Context of the job</param>
    internal RepositoryMultiplierCollectionJob(InfrastructureCollectionJobContext jobContext)
    {
        _reporterUid = jobContext.ReporterUid;
        _collectingConfiguration = jobContext.CollectingConfiguration;
        _reporterClient = jobContext.ReporterClient;
        _repositoryFactory = jobContext.RepositoryFactory;

        // The lock comes from the context stored for this reporter UID rather than being created
        // here, so any jobs that receive the same context run their multiplier collection one at a
        // time.
        _semaphore = jobContext.ContextRepository.GetOrCreateContext(_reporterUid).MultiplierCollectLock;
        _logger = jobContext.Logger;
    }

    /// <summary>
    /// Creates an instance of <see cref="RepositoryMultiplierCollectionJob"/>
    /// </summary>
    /// <param name="reporterUid">UID of the Reporter instance</param>
    /// <param name="reporterClientFactory">Factory creates <see cref="IReporterClient"/> to communicate with
    /// Cyleno ONE Reporter Server service</param>
    /// <param name="config">Configuration of the collector</param>
    /// <param name="reporterInfoProvider">Registration infromation repository</param>
    /// <param name="repositoryFactory">Repositories factory</param>
    /// <param name="contextRepository">Repository of the <see cref="IReporterContext"/></param>
    /// <param name="logger">Logger instance</param>
    public RepositoryMultiplierCollectionJob(Guid reporterUid,
        IReporterClientFactory reporterClientFactory,
        IOptions<CollectorConfiguration> config,
        IReporterRegistrationInfoRepository reporterInfoProvider,
        IRepositoryFactory repositoryFactory,
        ReporterContextRepository contextRepository,
        ILogger logger)
    {
        _reporterUid = reporterUid;

        var collectorConfig = config.Value;
        // The collecting settings combine the ReportInfrastructure section with the whole
        // collector configuration.
        _collectingConfiguration = new ReportCollectingConfiguration(
            collectorConfig.ReportInfrastructure, collectorConfig);

        // This blocks synchronously on the asynchronous reporter lookup. First throws
        // InvalidOperationException when no registered reporter has this UID, so the job cannot be
        // constructed for an unknown reporter.
        var reporterInfo = reporterInfoProvider.GetReporters()
            .GetAwaiter().GetResult()
            .First(x => x.ReporterUid == reporterUid);
        _reporterClient = reporterClientFactory.GetClient(reporterInfo);

        _repositoryFactory = repositoryFactory;
        _semaphore = contextRepository.GetOrCreateContext(_reporterUid).MultiplierCollectLock;
        _logger = logger;
    }

    /// <inheritdoc />
    public async Task ExecuteAsync(IJobSessionLog jobSessionLog, CancellationToken cancellationToken)
    {
        int dbWriteBatchSize = _collectingConfiguration.DbWriteBatchSize;
        // Waiting happens before the try block. If cancellation fires while waiting, the lock was
        // never acquired, and the finally block does not release it.
        await _semaphore.WaitAsync(cancellationToken);
        try
        {
            // Creating the iterator runs none of its body. No log entry, session or request
            // happens until the bulk save begins enumerating.
            IAsyncEnumerable<Common.Models.Abstract.ReporterClient.Models.RepositoryMultiplierItem>
                multipliersBatchedEnumerable =
                    MultipliersBatchedEnumerable(jobSessionLog, cancellationToken);

            using DisposableObject<IDataSetRepository> repository =
                _repositoryFactory.CreateDataSetRepository(_reporterUid, null);
            // Read batches and write batches are sized independently. CollectBatchSize controls
            // each Reporter request, and dbWriteBatchSize is passed here for the database writes.
            await repository.Value.SaveMultipliersBulkAsync(multipliersBatchedEnumerable, dbWriteBatchSize,
                jobSessionLog,
                cancellationToken);
            using DisposableObject<ICollectorSettingsRepository> settingsRepository =
                _repositoryFactory.CreateCollectorSettingsRepository(_reporterUid);
            // The settings record is written only after the bulk save returns without an
            // exception. A failed or cancelled collection therefore leaves the previous settings
            // unchanged.
            await settingsRepository.Value.SaveInfrastructureCollectorSettings(
                new InfrastructureCollectorSettings { InfrastructureType = EInfrastructureType.RepositoryMultipliers },
                cancellationToken);
        }
        finally
        {
            // Releasing in finally keeps the lock usable by later runs even when the save or the
            // settings write throws.
            _semaphore.Release();
        }
    }

    /// <summary>
    /// EnumeratorCancellation merges this token with any token supplied through WithCancellation by
    /// the consumer of the sequence.
    /// </summary>
    private async IAsyncEnumerable<Common.Models.Abstract.ReporterClient.Models.RepositoryMultiplierItem>
        MultipliersBatchedEnumerable(IJobSessionLog jobSessionLog,
            [EnumeratorCancellation] CancellationToken cancellationToken)
    {
        await jobSessionLog.LogInfoAsync("Reading data provided by the Cyleno ONE Reporter service", cancellationToken);

        RepositoryMultiplierExtractionSession session = new(Guid.NewGuid(), _reporterClient, _logger, jobSessionLog);
        // await using disposes the session when enumeration completes or throws, and also when the
        // consumer disposes the enumerator early.
        await using (session)
        {
            // The session must be opened before any data is requested from it.
            await session.OpenAsync(cancellationToken);

            // The batch size, polling rate and request timeout all come from the collecting
            // configuration. Items are passed on one by one as each batch arrives.
            IAsyncEnumerable<Common.Models.Abstract.ReporterClient.Models.RepositoryMultiplierItem> dataSet =
                session.GetDataSetBatchedAsync(
                    _collectingConfiguration.CollectBatchSize,
                    _collectingConfiguration.ReporterTaskPollingRate,
                    _collectingConfiguration.ReporterDataRequestTimeout,
                    cancellationToken);
            await foreach (Common.Models.Abstract.ReporterClient.Models.RepositoryMultiplierItem multiplierItem in
                           dataSet)
            {
                yield return multiplierItem;
            }
        }
    }
}
