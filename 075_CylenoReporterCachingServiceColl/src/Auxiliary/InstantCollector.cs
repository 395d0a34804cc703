/*
 * Runs a repository multiplier collection job for one reporter right away, inside a newly created
 * event-log hierarchy. The constructor only stores injected services. CollectMultipliersNow hands
 * most of them straight to the job. It then uses the event log manager to open a task log, a task
 * session, a job entry and a job session, in that order, each one created from the one before it.
 * The job runs against the innermost log.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Collector.Tasks.Definitions;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.InfrastructureCollection;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Auxiliary;

internal class InstantCollector : IInstantCollector
{
    private readonly IReporterClientFactory _reporterClientFactory;
    private readonly IOptionsSnapshot<CollectorConfiguration> _config;
    private readonly IReporterRegistrationInfoRepository _reporterInfoProvider;
    private readonly IRepositoryFactory _repositoryFactory;
    private readonly ReporterContextRepository _contextRepository;
    private readonly IEventLogManager _eventLogManager;
    private readonly ILogger<InstantCollector> _logger;

    public InstantCollector(
        IReporterClientFactory reporterClientFactory,
        IOptionsSnapshot<CollectorConfiguration> config,
        IReporterRegistrationInfoRepository reporterInfoProvider,
        IRepositoryFactory repositoryFactory,
        ReporterContextRepository contextRepository,
        IEventLogManager eventLogManager,
        ILogger<InstantCollector> logger)
    {
        _reporterClientFactory = reporterClientFactory;
        _config = config;
        _reporterInfoProvider = reporterInfoProvider;
        _repositoryFactory = repositoryFactory;
        _contextRepository = contextRepository;
        _eventLogManager = eventLogManager;
        _logger = logger;
    }

    /// <summary>
    /// Every call builds a new job and a new log chain, and nothing here stops two calls for the
    /// same reporter from running at the same time.
    /// </summary>
    public async Task CollectMultipliersNow(Guid reporterUid, CancellationToken ct)
    {
        var job = new RepositoryMultiplierCollectionJob(
            reporterUid, _reporterClientFactory, _config, _reporterInfoProvider, _repositoryFactory, _contextRepository, _logger);

        // The run is recorded under the infrastructure collection task definition.
        using var taskLog = await _eventLogManager.CreateTaskLogAsync(new InfrastructureCollectionTaskDefinition(), ct);

        using var sessionLog = await taskLog.StartTaskSessionAsync(ct);
        using var jobSessionLog = await sessionLog.CreateJobAsync(job.JobName, ct);
        // The using declarations dispose the four logs in reverse order when the method exits,
        // including when the job throws or ct is cancelled.
        using var jobLog = await jobSessionLog.StartJobSessionAsync(ct);

        await job.ExecuteAsync(jobLog, ct);
    }
}
