/*
 * Collects report data of one dataset item type from the reporter and writes it to the database in
 * time intervals. A run reads the reporter state, loads the saved collector settings and checks
 * the overridable conditions; if they fail, only a skip flag is stored. Otherwise the settings
 * builder yields one interval at a time, each fed from the previous interval's settings. For each
 * interval an extraction session streams items through the derived predicate into a bulk save,
 * then the settings and the session's preparation time are saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Collector.Jobs;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories.Models;
using Cyleno.Reporter.CachingService.Common.Models.CollectorSettings;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCollecting.Abstract;

/// <summary>Represents a class for collecting report data.</summary>
/// <typeparam name="TDatasetItem">The type of the items in the dataset.</typeparam>
/// <typeparam name="TCollectorSettings">The type of the collector settings.</typeparam>
internal abstract class ReportDataCollectionJob<TCollectorSettings, TDatasetItem>
    : ITaskJob
    where TCollectorSettings : CollectorSettingsBase, new()
    where TDatasetItem : class, IVbrDatasetItem
{
    /// <summary>
    /// The whole context is kept because the state provider is read from it at execution time
    /// rather than copied into its own field.
    /// </summary>
    private readonly ReportDataCollectionJobContext _jobContext;
    private readonly Guid _reporterUid;
    private readonly ReportCollectingConfiguration _collectorConfiguration;
    private readonly IReporterClient _reporterClient;
    private readonly IRepositoryFactory _repositoryFactory;
    private readonly ILogger _logger;
    
    #region Constructor

    /// <summary>Base class constructor for initializing the fields.</summary> 
    protected ReportDataCollectionJob(ReportDataCollectionJobContext jobContext)
    {
        _jobContext = jobContext;
        _reporterUid = _jobContext.ReporterUid;
        _collectorConfiguration = _jobContext.CollectingConfiguration;
        _reporterClient = _jobContext.ReporterClient;
        _repositoryFactory = _jobContext.RepositoryFactory;
        _logger = _jobContext.Logger;
    }

    #endregion Constructor

    #region public

    /// <summary>Exports data from Cyleno reporter and saves it to the database</summary>
    /// <param name="cancellationToken">The cancellation token.</param>
    public async Task ExecuteAsync(IJobSessionLog jobSessionLog, CancellationToken cancellationToken)
    {
        // The backup server list and reporter time from this state feed the log lines, the
        // condition check and the settings builder.
        var currentReporterState = await _jobContext.ReporterStateProvider.GetState(_reporterUid, _reporterClient, cancellationToken);
        _logger.LogInformation(
            "Begin collection report data for backup servers: {Servers}", 
            string.Join(", ", currentReporterState.BackupServers.Select(x => $"'{x.Name}' ({x.Id})")));

        // The result may be null, as the checks below allow, so every later use of it is guarded
        // or follows GetNextSettings.
        var collectSettings = await GetCurrentSettings(cancellationToken);

        var checkConditions = await CheckConditions(jobSessionLog, currentReporterState, cancellationToken);
        if (!checkConditions)
        {
            // With no saved settings there is nothing to mark, so a failed condition check then
            // writes nothing at all.
            if (collectSettings != null)
            {
                collectSettings.ExecutionSkipped = true;

                // A null preparation time saves only the settings, without a statistics entry.
                await SaveCurrentSettings(collectSettings, null, cancellationToken);
            }

            return;
        }

        var settingsBuilder = new CollectSettingsBuilder<TCollectorSettings>(
            currentReporterState,
            _collectorConfiguration,
            _logger);

        var requestParameterBuilder = new RequestParameterBuilder();

        // Makes the session-log summary appear once per run, and only when at least one interval
        // is actually collected.
        var isFirstIteration = true;
        while (true)
        {
            // Passing the previous settings back in is what advances the interval; the loop ends
            // only when the builder reports no more intervals.
            collectSettings = settingsBuilder.GetNextSettings(collectSettings, out var noMoreIntervals);
            if (noMoreIntervals)
            {
                if (collectSettings != null)
                {
                    _logger.LogInformation(
                        "No more intervals to collect from SQL timestamp threshold {TimestampThreshold}. Current SQL timestamp: {currentTime}.",
                        collectSettings.TimestampThreshold,
                        currentReporterState.ReporterTime);


                    // The final settings are persisted without statistics, since no data was
                    // prepared for this step.
                    await SaveCurrentSettings(collectSettings, null, cancellationToken);
                }

                break;
            }

            if (isFirstIteration)
            {
                isFirstIteration = false;
                // The code treats the settings as non-null whenever an interval was returned.
                await jobSessionLog.LogInfoAsync(GetLogMessage(collectSettings!), cancellationToken);
            }

            _logger.LogInformation(
                "Request {dataType} data: {StartTime} -> {EndTime}, from SQL timestamp threshold {TimestampThreshold}. Current SQL timestamp: {currentTime}.",
                CollectorModeString(collectSettings!.CollectorMode),
                collectSettings.StartTime,
                collectSettings.EndTime,
                collectSettings.TimestampThreshold,
                currentReporterState.ReporterTime);

            await jobSessionLog.LogInfoAsync($"Request data from {collectSettings.StartTime} to {collectSettings.EndTime}", cancellationToken);

            // The request parameters are built from this interval's settings, so each pass asks
            // the reporter for a different time range.
            var dataSetRequest = requestParameterBuilder.Create(collectSettings!);

            // The asynchronous using disposes the session after each interval, including when
            // saving throws.
            await using (var dataSetExtractionSession = new CachedDataSetExtractionSession(dataSetRequest, _reporterClient, _logger, jobSessionLog))
            {
                await dataSetExtractionSession.OpenAsync(cancellationToken);

                // The first argument is twice the database write batch size, e.g. a batch size of
                // 500 gives 1000. The Where filter is applied as items stream in, so only items
                // accepted by the derived predicate reach the save.
                var dataSetAsync = dataSetExtractionSession
                    .GetDataSetAsync<TDatasetItem>(
                        _collectorConfiguration.DbWriteBatchSize * 2,
                        _collectorConfiguration.ParallelStreams,
                        _collectorConfiguration.ReporterTaskPollingRate,
                        _collectorConfiguration.ReporterDataRequestTimeout,
                        cancellationToken: cancellationToken)
                    .Where(WhereDataSetPredicate);

                // Items are written before the settings, so the stored settings move past an
                // interval only after its data has been saved.
                await SaveDatasetItemsAsync(dataSetAsync, _collectorConfiguration.DbWriteBatchSize, cancellationToken);

                // The session's preparation time is stored as statistics against these settings'
                // Id.
                await SaveCurrentSettings(collectSettings, dataSetExtractionSession.DataPreparationTime, cancellationToken);
            }
        }
    }

    /// <summary>
    /// Only Initial and Incremental have a message; any other mode, IncrementalRecollect included,
    /// throws here on the first iteration.
    /// </summary>
    private static string GetLogMessage(TCollectorSettings collectSettings)
    {
        return collectSettings.CollectorMode switch
        {
            ECollectorMode.Initial => "Start initial collection from new added backup servers",
            ECollectorMode.Incremental => $"Collection information saved to database after {collectSettings.TimestampThreshold}",
            _ => throw new ArgumentOutOfRangeException(collectSettings.CollectorMode.ToString())
        };
    }

    /// <summary>Provide additional conditions for checking before collecting data.</summary>
    /// <returns>True if need to collect data otherwise false.</returns>
    protected virtual Task<bool> CheckConditions(IJobSessionLog jobSessionLog, ReporterState currentReporterState, CancellationToken cancellationToken)
    {
        // The default lets every run collect; derived jobs override this to skip a run, which then
        // marks the settings as skipped.
        return Task.FromResult(true);
    }
    
    /// <summary>
    /// Defines a method to determine whether a given vbr dataset item matches the predicate.
    /// </summary>
    /// <param name="item">The dataset item to test against the predicate.</param>
    /// <returns><see langword="true"/> if the dataset item matches the predicate; otherwise <see langword="false"/></returns>
    protected abstract bool WhereDataSetPredicate(TDatasetItem item);
    
    /// <summary>The job name.</summary>
    public abstract string JobName { get; }

    #endregion public

    #region private

    /// <summary>
    /// A fresh settings repository is opened for this single read and disposed as soon as it
    /// returns.
    /// </summary>
    private async Task<TCollectorSettings> GetCurrentSettings(CancellationToken cancellationToken)
    {
        using var repository = _repositoryFactory.CreateCollectorSettingsRepository(_reporterUid);
        return await repository.Value.GetCollectorSettings<TCollectorSettings>(cancellationToken);
    }

    private async Task SaveCurrentSettings(
        TCollectorSettings settings, 
        TimeSpan? dataPreparationTime,
        CancellationToken cancellationToken)
    {
        using var repository = _repositoryFactory.CreateCollectorSettingsRepository(_reporterUid);
        await repository.Value.SaveCollectorSettings(settings, cancellationToken);

        // Statistics are written only after a collected interval; the skip and end-of-intervals
        // paths pass null.
        if (dataPreparationTime != null)
        {
            await repository.Value.SaveCollectorStatistics(settings.Id, dataPreparationTime.Value, cancellationToken);
        }
    }

    private async Task SaveDatasetItemsAsync(IAsyncEnumerable<TDatasetItem> items, int batchSize, CancellationToken cancellationToken)
    {
        // Unlike the cleanup job, this repository is given the logger; it is disposed after the
        // whole item stream has been consumed.
        using var repository = _repositoryFactory.CreateDataSetRepository(_reporterUid, _logger);
        await repository.Value.SaveDatasetItemsBulkAsync(items, batchSize, cancellationToken);
    }

    private static string CollectorModeString(ECollectorMode mode)
    {
        // Unknown modes fall back to the enum name instead of throwing, so this log line never
        // fails on a new mode.
        return mode switch
        {
            ECollectorMode.Initial => "initial",
            ECollectorMode.Incremental => "incremental",
            ECollectorMode.IncrementalRecollect => "incremental re-collect",
            _ => mode.ToString()
        };
    }

    #endregion private
}
