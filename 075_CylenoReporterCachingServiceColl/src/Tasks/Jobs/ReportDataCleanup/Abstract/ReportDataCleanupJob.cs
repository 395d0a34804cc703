/*
 * Brings stored report data of one dataset item type in line with the reporter's current set of
 * backup servers. Each concrete job only picks the item type and a display name; the shared
 * ExecuteAsync first reads the reporter state, then hands its backup server list to a dataset
 * repository created for this reporter. Runs need no prior state.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Collector.Auxiliary;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.DataSet;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCleanup.Abstract;

/// <summary>Represents a class for cleaning up report data.</summary>
/// <typeparam name="TDatasetItem">The type of the items in the dataset.</typeparam>
internal abstract class ReportDataCleanupJob<TDatasetItem> : ITaskJob
    where TDatasetItem : class, IVbrDatasetItem
{
    /// <summary>
    /// Copied from the job context at construction; the same reporter id is used both to read the
    /// state and to open the repository.
    /// </summary>
    private readonly Guid _reporterUid;
    private readonly IReporterClient _reporterClient;
    private readonly ReporterStateProvider _reporterStateProvider;
    private readonly IRepositoryFactory _repositoryFactory;
    private readonly ILogger _logger;

    #region Constructor

    /// <summary>Base class constructor for initializing the fields.</summary>
    protected ReportDataCleanupJob(ReportDataCleanupJobContext jobContext)
    {
        _reporterUid = jobContext.ReporterUid;
        _reporterClient = jobContext.ReporterClient;
        _reporterStateProvider = jobContext.ReporterStateProvider;
        _repositoryFactory = jobContext.RepositoryFactory;
        _logger = jobContext.Logger;
    }

    #endregion Constructor

    #region public

    /// <summary>Cleans up Cyleno report data from the database.</summary>
    /// <param name="cancellationToken">The cancellation token.</param>
    public async Task ExecuteAsync(IJobSessionLog jobSessionLog, CancellationToken cancellationToken)
    {
        // The state has to come first because its backup server list is the input to the
        // repository call below.
        var currentReporterState = await _reporterStateProvider.GetState(_reporterUid, _reporterClient, cancellationToken);

        // The repository is opened here with no logger and is disposed when the method returns,
        // after the awaited call finishes.
        using var repository = _repositoryFactory.CreateDataSetRepository(_reporterUid, null);
        // The item type argument selects which dataset's entries are reconciled against the
        // current servers.
        await repository.Value.ActualizeVbrEntriesAsync<TDatasetItem>(currentReporterState.BackupServers, cancellationToken);
    }

    /// <summary>The job name.</summary>
    public abstract string JobName { get; }

    #endregion public
}
