/*
 * Drives the periodic collection schedule. On start it cancels unfinished jobs in the event log,
 * loads the one registered reporter and builds six request containers: one for infrastructure
 * collection and five for report data collection. Then, once every WorkflowInterval, it checks
 * that the reporter has backup servers and submits each due container through TaskManager. For
 * each accepted submission it sets the next start time from the configured interval. That interval
 * may be fine-tuned by the average data preparation time and is replaced by the skip interval when
 * collecting info marks the run as skipped or has no entry for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Collector.Auxiliary;
using Cyleno.Reporter.CachingService.Collector.Jobs;
using Cyleno.Reporter.CachingService.Collector.Tasks.Requests;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;
using Cyleno.Reporter.CachingService.Common.Models.Constants;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Flow;

internal class TaskScheduler : IBackgroundService
{
    private readonly ExternallyOwned<ITaskManager> _taskManager;
    private readonly IOptionsSnapshot<CollectorConfiguration> _settings;
    private readonly IReporterRegistrationInfoRepository _reporterRepository;
    private readonly IRepositoryFactory _repositoryFactory;
    private readonly ReporterStateProvider _reporterStateProvider;
    private readonly IReporterClientFactory _reporterClientFactory;
    private readonly ILogger<TaskScheduler> _logger;

    public TaskScheduler(ExternallyOwned<ITaskManager> taskManager, IOptionsSnapshot<CollectorConfiguration> settings, IReporterRegistrationInfoRepository reporterRepository,
        IRepositoryFactory repositoryFactory, ReporterStateProvider reporterStateProvider, IReporterClientFactory reporterClientFactory, ILogger<TaskScheduler> logger)
    {
        _taskManager = taskManager;
        _settings = settings;
        _reporterRepository = reporterRepository;
        _repositoryFactory = repositoryFactory;
        _reporterStateProvider = reporterStateProvider;
        _reporterClientFactory = reporterClientFactory;
        _logger = logger;
    }

    public async Task ExecuteAsync(CancellationToken cancellationToken)
    {
            using var repository = _repositoryFactory.CreateEventLogRepository();
            // Runs once before any scheduling, passing the restart message for jobs left
            // unfinished.
            await repository.Value.CancelUnfinishedJobs(Resources.CommonResources.EvenLog_TaskFinalizedDueToServiceRestart, cancellationToken);

            var reporters = await _reporterRepository.GetReporters();
            // Throws unless exactly one reporter is registered; this line is outside the loop's
            // try, so the exception leaves ExecuteAsync.
            var reporter = reporters.Single();

            var guidOfInfrastructureCollection = Guid.Parse("826c90df-3d1a-4ec1-8398-df9ef2fabeb9");
            var guidOfCylenoBackupAndReplicationJobsAndSessionsErrorsAndWarnings = Guid.Parse("1805e89f-3e7f-445c-936e-ca284deda413");
            var guidOfCylenoBackupAndReplicationSessionsStatisticsAndPerformance = Guid.Parse("3e3667c9-3b92-46cf-ab03-a435d431379e");
            var guidOfCylenoBackupAndReplicationAllFailedJobsAtLastWeek = Guid.Parse("3589f9ee-09c0-4b57-9d04-a0989ff3a959");
            var guidOfCylenoBackupAndReplicationFailedAndNotRepairedLastRunBackupJobs = Guid.Parse("e5f36e2f-dc78-4418-b963-39f267db75d8");
            var guidOfCylenoBackupAndReplicationRepositoryProtectedDataStatistics = Guid.Parse("db91537f-90c7-4e2e-9496-c4dc20a4c21a");

            var reporterUid = reporter.ReporterUid;
            // Each container creates its request object once, so its UniqId stays the same on
            // every pass, and TryAddTaskAsync refuses it while the previous run has not finished.
            var requestContainers = new[]
            {
                CreateInfrastructureCollectionTaskDefinition(reporterUid, guidOfInfrastructureCollection),
                CreateReportDataCollectionTaskDefinition(reporterUid, guidOfCylenoBackupAndReplicationJobsAndSessionsErrorsAndWarnings),
                CreateReportDataCollectionTaskDefinition(reporterUid, guidOfCylenoBackupAndReplicationSessionsStatisticsAndPerformance),
                CreateReportDataCollectionTaskDefinition(reporterUid, guidOfCylenoBackupAndReplicationAllFailedJobsAtLastWeek),
                CreateReportDataCollectionTaskDefinition(reporterUid, guidOfCylenoBackupAndReplicationFailedAndNotRepairedLastRunBackupJobs),
                CreateReportDataCollectionTaskDefinition(reporterUid, guidOfCylenoBackupAndReplicationRepositoryProtectedDataStatistics)
            };

            while (!cancellationToken.IsCancellationRequested)
            {
                try
                {

                    var reporterClient = _reporterClientFactory.GetClient(reporter);
                    var reporterState = await _reporterStateProvider.GetState(reporterUid, reporterClient, cancellationToken);
                    // With no backup servers nothing is submitted and no StartTime moves, so every
                    // container stays due for the next pass.
                    var readyToStartCollecting = reporterState.BackupServers.Count > 0;
                    if (readyToStartCollecting)
                    {
                        // A zero or negative Interval keeps a container from ever running;
                        // StartTime must be strictly in the past.
                        var containersToRun = requestContainers.
                            Where(c => c.Interval > TimeSpan.Zero && c.StartTime < DateTime.UtcNow).
                            ToArray();

                        foreach (var container in containersToRun)
                        {
                            using var repo = _repositoryFactory.CreateCollectorSettingsRepository(container.ReporterUid);
                            var settingsRepository = repo.Value;
                            var taskIsAdded = await _taskManager.Value.TryAddTaskAsync(container.Request, cancellationToken);
                            // On false, StartTime is left unchanged, so the container is tried
                            // again on the next pass.
                            if (taskIsAdded)
                            {
                                var interval = container.Interval;
                                TimeSpan? averageRequestTime = null;

                                // Fine tuning applies only when items are configured and past
                                // preparation times give a non-null average; otherwise the base
                                // Interval stays.
                                if (container.ScheduleIntervalFineTuning.Length > 0)
                                {
                                    averageRequestTime =
                                        GetAverageRequestTime(await settingsRepository
                                            .GetCollectorAverageDataPreparationTime(container.ReportUid, cancellationToken));

                                    if (averageRequestTime is not null)
                                    {
                                        interval = GetFineTunedInterval(averageRequestTime.Value,
                                            container.ScheduleIntervalFineTuning,
                                            container.Interval);
                                    }
                                }

                                var collectingInfo = await settingsRepository.GetCollectingInfo(cancellationToken);
                                var collectingInfoForContainer = collectingInfo.FirstOrDefault(x => x.Id == container.ReportUid);
                                // A missing entry counts as skipped, and the skip interval then
                                // replaces any fine-tuned value.
                                if (collectingInfoForContainer?.ExecutionSkipped ?? true)
                                {
                                    interval = container.IntervalOnSkippedExecution;
                                }

                                var averageRequestTimeStr = averageRequestTime is not null
                                    ? $", average data preparation time {averageRequestTime}"
                                    : string.Empty;

                                _logger.LogInformation(
                                    "Next iteration for collector '{Name}' will be after {Value}{AverageRequestTime}",
                                    container.Name!,
                                    interval,
                                    averageRequestTimeStr);

                                // The next start is measured from submission time, not from when
                                // the task finishes.
                                container.StartTime = DateTime.UtcNow.Add(interval);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // A failure ends only this pass, and containers not yet reached in the loop
                    // wait for the next one.
                    _logger.LogError(e, "Failed execute task scheduler iteration");
                }

                // Cancellation during the delay throws, which ends ExecuteAsync.
                await Task.Delay(_settings.Value.WorkflowInterval, cancellationToken);
            }
    }

    /// <summary>
    /// Averages by total seconds over the count, e.g. 20s and 40s give 30s; an empty collection or
    /// one whose sum is zero returns null, which also avoids dividing by zero.
    /// </summary>
    private TimeSpan? GetAverageRequestTime(IReadOnlyCollection<TimeSpan> requestTime)
    {
        var sum = TimeSpan.Zero;
        foreach (var timeSpan in requestTime)
        {
            sum = sum.Add(timeSpan);
        }

        if (sum == TimeSpan.Zero)
        {
            return null;
        }

        return TimeSpan.FromSeconds(sum.TotalSeconds / requestTime.Count);
    }

    private static TimeSpan GetFineTunedInterval(TimeSpan averageRequestTime, ScheduleIntervalFineTuningItem[] intervals, TimeSpan defaultValue)
    {
        // Items are tried in ascending DataPreparationTime, and the first threshold above the
        // average wins. For example, with 10s→5min and 60s→15min, an average of 30s gives 15min
        // and 90s gives the default.
        foreach (var container in intervals.OrderBy(x => x.DataPreparationTime))
        {
            if (averageRequestTime < container.DataPreparationTime)
            {
                return container.IntervalValue;
            }
        }

        return defaultValue;
    }

    /// <summary>
    /// Builds a RequestContainer, not a task definition, with a fresh UniqId and StartTime set to
    /// now, so it is due as soon as the clock passes its creation time.
    /// </summary>
    private RequestContainer CreateInfrastructureCollectionTaskDefinition(Guid reporterUid, Guid templateUid)
    {
        var request = new RequestForInfrastructureCollection(Guid.NewGuid());
        var collectingConfiguration = ReportCollectingConfigurationBuilder.Build(templateUid, _settings.Value);
        return new RequestContainer(reporterUid, templateUid, ReportName.Create(templateUid).Name, 
            request, collectingConfiguration.ScheduleInterval, collectingConfiguration.ScheduleIntervalOnSkippedExecution,
            collectingConfiguration.ScheduleIntervalFineTuning, DateTime.UtcNow);
    }

    /// <summary>
    /// Same as above, but the request also carries the template id it collects data for.
    /// </summary>
    private RequestContainer CreateReportDataCollectionTaskDefinition(Guid reporterUid, Guid templateUid)
    {
        var request = new RequestForReportDataCollection(Guid.NewGuid(), templateUid);
        var collectingConfiguration = ReportCollectingConfigurationBuilder.Build(templateUid, _settings.Value);
        return new RequestContainer(reporterUid, templateUid, ReportName.Create(templateUid).Name,
            request, collectingConfiguration.ScheduleInterval, collectingConfiguration.ScheduleIntervalOnSkippedExecution, collectingConfiguration.ScheduleIntervalFineTuning, DateTime.UtcNow);
    }

    /// <summary>
    /// Per-report schedule state kept in memory for the scheduler's lifetime; only StartTime
    /// changes after construction.
    /// </summary>
    private class RequestContainer
    {
        public RequestContainer(Guid reporterUid, Guid reportUid, string name, ITaskRequest request, TimeSpan interval, TimeSpan intervalOnSkippedExecution,
            ScheduleIntervalFineTuningItem[] scheduleIntervalFineTuning, DateTime startTime)
        {
            ReporterUid = reporterUid;
            ReportUid = reportUid;
            Name = name;
            Request = request;
            Interval = interval;
            IntervalOnSkippedExecution = intervalOnSkippedExecution;
            ScheduleIntervalFineTuning = scheduleIntervalFineTuning;
            StartTime = startTime;
        }

        public Guid ReporterUid { get; }
        public Guid ReportUid { get; }
        public string Name { get; }
        public ITaskRequest Request { get; }
        public TimeSpan Interval { get; }
        public TimeSpan IntervalOnSkippedExecution { get; }
        public ScheduleIntervalFineTuningItem[] ScheduleIntervalFineTuning { get; }
        public DateTime StartTime { get; set; }
    }
}
