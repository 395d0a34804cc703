/*
 * Runs three independent infrastructure collection jobs in parallel and waits until every one of
 * them has finished. Each job has its own factory method that builds a job context from the shared
 * execution context. That factory then registers a job log with the task session log under the
 * job's name. Each parallel branch creates its job and log, runs the job through the inherited
 * RunJobAsync, and disposes the log. The branches share only the execution context, the session
 * log and one logger, so they impose no ordering on each other.
 */
using Microsoft.Extensions.Logging;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Collector.Jobs;
using Cyleno.Reporter.CachingService.Collector.Tasks.Definitions;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.Context;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.InfrastructureCollection;
using Cyleno.Reporter.CachingService.Collector.Tasks.Tasks.Context;
using Cyleno.Reporter.CachingService.Common.Jobs;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Common.Models.Templates;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Tasks;

/// <summary>
/// Represents a task that handles collection of infrastructure data.
/// This task encapsulates the collection of inventory data
/// (hierarchical structure, relations, file repositories, etc.) from the Cyleno backup infrastructure.
/// </summary>
internal class InfrastructureCollectionTask(InfrastructureCollectionTaskDefinition taskDefinition) :
    TaskBase<InfrastructureCollectionTaskDefinition, SimpleCollectionExecutionContext>(taskDefinition)
{
    protected override async Task InternalExecutionAsync(SimpleCollectionExecutionContext context, ITaskSessionLog taskSessionLog, CancellationToken cancellationToken)
    {
        // The logger is named after the task definition and passed to every job context, so all
        // three jobs log under the same category.
        var logger = context.LoggerFactory.CreateLogger(TaskDefinition.Name);

        // The cancellation token given to Task.Run only stops a branch from starting if it is
        // already cancelled; after that, cancellation depends on the calls that receive the token.
        var tasks = new[]
        {
            Task.Run(async () =>
            {
                // All three branches may call CreateJobAsync on the same session log at the same
                // time.
                var (viTreeCollectionJob, jobLog) = await CreateVITreeCollectionJobAsync(
                    context, taskSessionLog, logger, cancellationToken);

                await RunJobAsync(viTreeCollectionJob, jobLog, logger, cancellationToken);
                // The log is disposed only after RunJobAsync returns, so it stays open for the
                // whole run of the job.
                jobLog.Dispose();
            }, cancellationToken),
            Task.Run(async () =>
            {
                var (bvTreeCollectionJob, jobLog) = await CreateBVTreeCollectionJobAsync(
                    context, taskSessionLog, logger, cancellationToken);

                await RunJobAsync(bvTreeCollectionJob, jobLog, logger, cancellationToken);
                jobLog.Dispose();
            }, cancellationToken),
            Task.Run(async () =>
            {
                var (repoMultCollection, jobLog) = await CreateRepositoryMultiplierCollectionJobAsync(
                    context, taskSessionLog, logger, cancellationToken);

                await RunJobAsync(repoMultCollection, jobLog, logger, cancellationToken);
                jobLog.Dispose();
            }, cancellationToken)
        };

        // WhenAll completes once all three branches end; if any branch fails, awaiting it rethrows
        // the first failure's exception.
        await Task.WhenAll(tasks);
    }

    /// <summary>
    /// Builds a fresh ReportCollectingConfiguration from the ReportInfrastructure section plus the
    /// full collecting configuration, so no configuration instance is shared between jobs. The job
    /// must be constructed before its log is created, because the log is registered under the job's
    /// JobName.
    /// </summary>
    private async Task<(VITreeCollectionJob, IJobLog)> CreateVITreeCollectionJobAsync(
            SimpleCollectionExecutionContext context, ITaskSessionLog taskSessionLog, ILogger logger, CancellationToken cancellationToken)
    {
        var currentConfiguration = new ReportCollectingConfiguration(
            context.CollectingConfiguration.ReportInfrastructure,
            context.CollectingConfiguration);

        var viTreeCollectionJob = new VITreeCollectionJob(
            new InfrastructureCollectionJobContext(
                context.ReporterUid,
                currentConfiguration,
                context.ReporterClient,
                context.RepositoryFactory,
                context.ContextRepository,
                logger));

        var jobLog = await taskSessionLog.CreateJobAsync(viTreeCollectionJob.JobName, cancellationToken);

        return (viTreeCollectionJob, jobLog);
    }

    /// <summary>
    /// Same construction as the VITree factory; only the job type differs, so the job log gets a
    /// different JobName.
    /// </summary>
    private async Task<(BVTreeCollectionJob, IJobLog)> CreateBVTreeCollectionJobAsync(
            SimpleCollectionExecutionContext context, ITaskSessionLog taskSessionLog, ILogger logger, CancellationToken cancellationToken)
    {
        var currentConfiguration = new ReportCollectingConfiguration(
            context.CollectingConfiguration.ReportInfrastructure,
            context.CollectingConfiguration);

        var bvTreeCollectionJob = new BVTreeCollectionJob(
            new InfrastructureCollectionJobContext(
                context.ReporterUid,
                currentConfiguration,
                context.ReporterClient,
                context.RepositoryFactory,
                context.ContextRepository,
                logger));

        var jobLog = await taskSessionLog.CreateJobAsync(bvTreeCollectionJob.JobName, cancellationToken);

        return (bvTreeCollectionJob, jobLog);
    }

    /// <summary>
    /// Same construction again, producing the repository multiplier job and a log registered under
    /// its JobName.
    /// </summary>
    private async Task<(RepositoryMultiplierCollectionJob, IJobLog)> CreateRepositoryMultiplierCollectionJobAsync(
           SimpleCollectionExecutionContext context, ITaskSessionLog taskSessionLog, ILogger logger, CancellationToken cancellationToken)
    {
        var currentConfiguration = new ReportCollectingConfiguration(
            context.CollectingConfiguration.ReportInfrastructure,
            context.CollectingConfiguration);

        var repositoryMultiplierCollectionJob = new RepositoryMultiplierCollectionJob(
            new InfrastructureCollectionJobContext(
                context.ReporterUid,
                currentConfiguration,
                context.ReporterClient,
                context.RepositoryFactory,
                context.ContextRepository,
                logger));

        var jobLog = await taskSessionLog.CreateJobAsync(repositoryMultiplierCollectionJob.JobName, cancellationToken);

        return (repositoryMultiplierCollectionJob, jobLog);
    }
}
