/*
 * Streams virtual infrastructure tree items from a reporter extraction session into the data set
 * repository for one reporter, then saves infrastructure collector settings of type VITree. The
 * items come from an async iterator, so no session is opened until the repository starts
 * enumerating them. The session then stays open while items are written in batches. The settings
 * are saved only after the bulk save finishes without throwing.
 */
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Collector.Jobs;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient.Models;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.InfrastructureCollection;

/// <summary>
/// Collects the virtual infrastructure tree from the reporter service into the data set repository,
/// then marks the collector settings as EvteTo.
/// </summary>
internal sealed class VITreeCollectionJob : ITaskJob
{
    #region Fields

    /// <summary>
    /// Holds the logger used by the session, besides the dependencies copied into the fields below.
    /// </summary>
    private readonly InfrastructureCollectionJobContext _jobContext;
    private readonly Guid _reporterUid;
    private readonly ReportCollectingConfiguration _collectingConfiguration;
    private readonly IReporterClient _reporterClient;
    private readonly IRepositoryFactory _repositoryFactory;

    #endregion

    #region C'tor

    /// <summary>
    /// Copies the context's values once, so the job reads the same reporter, configuration and
    /// services for its whole run.
    /// </summary>
    public VITreeCollectionJob(InfrastructureCollectionJobContext jobContext)
    {
        _jobContext = jobContext;
        _reporterUid = _jobContext.ReporterUid;
        _collectingConfiguration = _jobContext.CollectingConfiguration;
        _reporterClient = _jobContext.ReporterClient;
        _repositoryFactory = _jobContext.RepositoryFactory;
    }

    #endregion


    #region Properties

    public string JobName => "Virtual infrastructure data collection";

    #endregion

    public async Task ExecuteAsync(IJobSessionLog jobSessionLog, CancellationToken cancellationToken)
    {
        var batchSize = _collectingConfiguration.CollectBatchSize;
        var dbWriteBatchSize = _collectingConfiguration.DbWriteBatchSize;

        // Calling the iterator runs none of its body yet; reading and session setup start on the
        // repository's first enumeration.
        var viTreeItemsEnumerable = VITreeBatchedEnumerable(jobSessionLog, cancellationToken);

        // Disposed at the end of the method, so it stays alive through the settings save as well.
        using var repository = _repositoryFactory.CreateDataSetRepository(_reporterUid);
        await repository.Value.SaveVITreeItemsBulkAsync(
            viTreeItemsEnumerable,
            dbWriteBatchSize,
            jobSessionLog,
            cancellationToken
        );

        // Reached only when the bulk save has returned normally; a failure or cancellation there
        // skips this write.
        using var settingsRepository = _repositoryFactory.CreateCollectorSettingsRepository(_reporterUid);
        await settingsRepository.Value.SaveInfrastructureCollectorSettings(
            new InfrastructureCollectorSettings
            {
                InfrastructureType = EInfrastructureType.VITree
            },
            cancellationToken);
    }

    /// <summary>
    /// The EnumeratorCancellation attribute merges this token with any token the consumer supplies
    /// through WithCancellation.
    /// </summary>
    private async IAsyncEnumerable<VITreeItem> VITreeBatchedEnumerable(
        IJobSessionLog jobSessionLog,
        [System.Runtime.CompilerServices.EnumeratorCancellation] CancellationToken cancellationToken)
    {
        await jobSessionLog.LogInfoAsync("Reading data provided by the Cyleno ONE Reporter service", cancellationToken);

        // A fresh session id is made for every enumeration, and the session is disposed when
        // iteration ends, fails or is stopped early.
        await using var session = new ViTreeExtractionSession(
            Guid.NewGuid(),
            _reporterClient,
            _jobContext.Logger,
            jobSessionLog);

        await session.OpenAsync(cancellationToken);

        var viTreeEnumerable = session
            .GetDataSetBatchedAsync(
                _collectingConfiguration.CollectBatchSize,
                _collectingConfiguration.ReporterTaskPollingRate,
                _collectingConfiguration.ReporterDataRequestTimeout,
                cancellationToken);
        
        // Items are passed on one by one, which keeps the session open until the consumer has read
        // them all.
        await foreach (var viTreeItem in viTreeEnumerable)
        {
            yield return viTreeItem;
        }
    }
}
