/*
 * Collects and then cleans up report data for one report template, chosen by the template UID in
 * the task definition. Two switches map that UID to a collecting job and an optional cleanup job,
 * and each job gets its own context. The collecting job runs first; the cleanup job, when one
 * exists, runs only after collection has finished. A finally block disposes the collection job log
 * whatever the outcome.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Collector.Jobs;
using Cyleno.Reporter.CachingService.Collector.Tasks.Definitions;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCleanup;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.ReportDataCollecting;
using Cyleno.Reporter.CachingService.Collector.Tasks.Tasks.Context;
using Cyleno.Reporter.CachingService.Common.Jobs;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Common.Models.Templates;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Tasks;

/// <summary>
/// Represents a task that handles report data collecting for specific Backup & Replication report template.
/// This task encapsulates the collection of report data from the Cyleno backup infrastructure and persists it in the repository.
/// </summary>
internal class ReportDataCollectionTask(ReportDataCollectionTaskDefinition taskDefinition) :
    TaskBase<ReportDataCollectionTaskDefinition, SimpleCollectionExecutionContext>(taskDefinition)
{
    protected override async Task InternalExecutionAsync(
        SimpleCollectionExecutionContext context, ITaskSessionLog taskSessionLog, CancellationToken cancellationToken)
    {
        // One logger, named after the task definition, is shared by the collecting and cleanup
        // jobs.
        var logger = context.LoggerFactory.CreateLogger(TaskDefinition.Name);

        var reportCollectionJobContext = CreateReportDataCollectionJobContext(context, logger);
        // An unsupported template UID throws here, before any job log has been created.
        var collectingJob = CreateCollectingJob(TaskDefinition.ReportTemplateUid, reportCollectionJobContext);

        // The log is created outside the try so that the finally block can dispose it once it
        // exists.
        var collectionJobLog = await taskSessionLog.CreateJobAsync(collectingJob.JobName, cancellationToken);

        try
        {
            // The cleanup context and job are built before collection starts. A UID missing only
            // from the cleanup switch therefore throws before any data is collected, and the
            // collection log is still disposed.
            var reportCleanupJobContext = CreateReportDataCleanupContext(context, logger);
            var cleanupJob = CreateCleanupJob(TaskDefinition.ReportTemplateUid, reportCleanupJobContext);

            // Cleanup runs only after this await completes, so if collection throws, cleanup is
            // skipped.
            await RunJobAsync(collectingJob, collectionJobLog, logger, cancellationToken);

            // A null cleanup job means the template has no cleanup step, as with the one handled
            // by BackupBillingCollectionJob.
            if (cleanupJob is not null)
            {
                // The using declaration disposes the cleanup log at the end of this block, before
                // the finally disposes the collection log.
                using var cleanupJobLog = await taskSessionLog.CreateJobAsync(cleanupJob.JobName, cancellationToken);
                await RunJobAsync(cleanupJob, cleanupJobLog, logger, cancellationToken);
            }
        }
        finally
        {
            collectionJobLog?.Dispose();
        }
    }

    /// <summary>
    /// The configuration is built per template UID. The collection context carries that
    /// configuration, while the cleanup context is built without one.
    /// </summary>
    private ReportDataCollectionJobContext CreateReportDataCollectionJobContext(SimpleCollectionExecutionContext taskContext, ILogger logger)
    {
        var currentConfiguration = ReportCollectingConfigurationBuilder.Build(
            TaskDefinition.ReportTemplateUid, taskContext.CollectingConfiguration);

        return new ReportDataCollectionJobContext(
            taskContext.ReporterUid,
            currentConfiguration,
            taskContext.ReporterClient,
            taskContext.RepositoryFactory,
            taskContext.ReporterStateProvider,
            logger);
    }

    private ReportDataCleanupJobContext CreateReportDataCleanupContext(SimpleCollectionExecutionContext taskContext, ILogger logger)
    {
        return new ReportDataCleanupJobContext(
            taskContext.ReporterUid,
            taskContext.ReporterClient,
            taskContext.RepositoryFactory,
            taskContext.ReporterStateProvider,
            logger);
    }

    /// <summary>
    /// Guid.ToString() gives the default lowercase, hyphenated 36-character form, so each literal
    /// must match that text exactly. An uppercase literal would never match. Every UID listed here
    /// must also appear in CreateCleanupJob, or that switch throws.
    /// </summary>
    private ITaskJob CreateCollectingJob(Guid templateUid, ReportDataCollectionJobContext jobContext)
    {
        return templateUid.ToString() switch
        {
            "1805e89f-3e7f-445c-936e-ca284deda413" => new WorkloadProtectionHistoryCollectionJob(jobContext),
            "3e3667c9-3b92-46cf-ab03-a435d431379e" => new BackupInfrastructureAuditCollectionJob(jobContext),
            "3589f9ee-09c0-4b57-9d04-a0989ff3a959" => new BackupObjectChangeTrackingCollectionJob(jobContext),
            "e5f36e2f-dc78-4418-b963-39f267db75d8" => new JobHistoryCollectionJob(jobContext),
            "db91537f-90c7-4e2e-9496-c4dc20a4c21a" => new BackupBillingCollectionJob(jobContext),
            _ => throw new ArgumentOutOfRangeException($"Cyleno ONE Caching service has unsupported template UID {templateUid}")
        };
    }

    /// <summary>
    /// Lists the same five UIDs as CreateCollectingJob. The UID mapped to
    /// BackupBillingCollectionJob yields null, so that template skips the cleanup step; any other
    /// unlisted UID throws.
    /// </summary>
    private ITaskJob? CreateCleanupJob(Guid templateUid, ReportDataCleanupJobContext jobContext)
    {
        return templateUid.ToString() switch
        {
            "1805e89f-3e7f-445c-936e-ca284deda413" => new WorkloadProtectionHistoryCleanupJob(jobContext),
            "3e3667c9-3b92-46cf-ab03-a435d431379e" => new BackupInfrastructureAuditCleanupJob(jobContext),
            "3589f9ee-09c0-4b57-9d04-a0989ff3a959" => new BackupObjectChangeTrackingCleanupJob(jobContext),
            "e5f36e2f-dc78-4418-b963-39f267db75d8" => new JobHistoryCleanupJob(jobContext),
            "db91537f-90c7-4e2e-9496-c4dc20a4c21a" => null,
            _ => throw new ArgumentOutOfRangeException($"Cyleno ONE Caching service has unsupported template UID {templateUid}")
        };
    }
}
