/*
 * Runs one asynchronous report-resource creation request. Data set preparation runs alongside a
 * job that waits while the resource is in use, and the two are linked by a semaphore released once
 * preparation ends. The outcome is recorded with the async task manager under AsyncTaskId. The
 * resource under the request's ResourceId is deleted afterwards, whether or not the work
 * succeeded.
 */
using Microsoft.Extensions.Logging;
using System.Linq.Expressions;
using Cyleno.Reporter.CachingService.Common.Models.ResourceCollection;
using Cyleno.Reporter.CachingService.Collector.Tasks.Definitions;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs;
using Cyleno.Reporter.CachingService.Collector.Tasks.Jobs.DataSetPreparation;
using Cyleno.Reporter.CachingService.Collector.Tasks.Tasks.Context;
using Cyleno.Reporter.CachingService.Common.Models.Exceptions;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.Tasks
{
    internal sealed class CreateReportResourceTask : Common.Models.Tasks.TaskBase<CreateReportResourceTaskDefinition, SimpleCollectionExecutionContext>
    {
        public CreateReportResourceTask(CreateReportResourceTaskDefinition taskDefinition) : base(taskDefinition)
        {
        }

        protected override async Task InternalExecutionAsync(
            SimpleCollectionExecutionContext context,
            ITaskSessionLog taskSessionLog,
            CancellationToken cancellationToken)
        {
            var logger = context.LoggerFactory.CreateLogger($"{TaskDefinition.Name} [{TaskDefinition.AsyncTaskId}]");
            // If no async task is registered under the id, the default token never cancels, so
            // only the caller's token can stop the work.
            var taskCancellationToken = context.AsyncTaskManager.Get(TaskDefinition.AsyncTaskId)?.CancellationToken ?? default;
            var tokenSource = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken, taskCancellationToken);
            try
            {
                try
                {
                    var tempTableStateLogger = new TempTableStateLogger(tokenSource.Token);
                    // Preparation is started without awaiting so that the wait job can run
                    // alongside it.
                    var prepareDataSetsTask = PrepareDataSets(context, taskSessionLog, tempTableStateLogger, logger, tokenSource.Token);
                    // The semaphore starts at zero with a maximum of one. The wait job receives
                    // it, and the finally below releases it once preparation ends, whether it
                    // completed or threw.
                    using var waitCollectEvent = new SemaphoreSlim(0, 1);
                    Task dataSetWaitTask;
                    try
                    {
                        dataSetWaitTask = WaitWhileDataSetInUse(waitCollectEvent, context.RepositoryFactory, taskSessionLog, tempTableStateLogger, logger, tokenSource.Token);
                        await prepareDataSetsTask;
                    }
                    finally
                    {
                        waitCollectEvent.Release();
                    }
                    // The wait task is awaited only after the release, so the wait job has been
                    // signalled first.
                    await dataSetWaitTask;
                }
                catch (Exception e)
                {
                    // Cancelling the linked source stops any work still using its token before
                    // cleanup runs.
                    tokenSource.Cancel();
                    logger.LogError(e, "Data set preparation task failed");
                }
                finally
                {
                    // Cleanup runs on success and failure alike, and it swallows its own errors.
                    await CleanupSafe(context, logger);
                }
            }
            finally
            {
                tokenSource?.Dispose();
            }
        }

        /// <summary>
        /// Every exception is turned into a status on the async task manager, so job failures do
        /// not propagate to the caller. Success is recorded only after the job completes.
        /// </summary>
        private async Task PrepareDataSets(
            SimpleCollectionExecutionContext context,
            ITaskSessionLog taskSessionLog,
            TempTableStateLogger tempTableStateLogger,
            ILogger logger,
            CancellationToken cancellationToken)
        {
            try
            {
                var requestDto = TaskDefinition.Request;
                var prepareJob = CreateJob(requestDto, context, tempTableStateLogger, logger, TaskDefinition.AsyncTaskId);
                using var jobLog = await taskSessionLog.CreateJobAsync(prepareJob.JobName, cancellationToken);
                await RunJobAsync(prepareJob, jobLog, logger, cancellationToken);
                context.AsyncTaskManager.Success(TaskDefinition.AsyncTaskId);
            }
            catch (TaskCanceledException)
            {
                // Only TaskCanceledException is reported as Cancel; other cancellation exceptions
                // fall to the general handler and are recorded as failures.
                logger.LogError("Data set preparation task cancelled");
                context.AsyncTaskManager.Cancel(TaskDefinition.AsyncTaskId);
            }
            catch (BaseCachingServiceException e)
            {
                logger.LogError(e, "Data set preparation task failed");
                context.AsyncTaskManager.Failure(TaskDefinition.AsyncTaskId, e.Message);
            }
            catch (Exception e)
            {
                logger.LogError(e, "Data set preparation task failed");
                // Other exceptions report the innermost exception's message, obtained through
                // GetBaseException.
                context.AsyncTaskManager.Failure(TaskDefinition.AsyncTaskId, e.GetBaseException().Message);
            }
        }

        private async Task CleanupSafe(SimpleCollectionExecutionContext context, ILogger logger)
        {
            var request = TaskDefinition.Request;
            try
            {
                // The repository wrapper is disposed after the delete. A failure here is only
                // logged, so it cannot replace the task's outcome.
                using var repository = context.RepositoryFactory.CreateReporterDynamicRepository(logger);
                await repository.Value.DeleteAsync(request.ResourceId);
            }
            catch (Exception e)
            {
                logger.LogError(e, "Failed to cleanup managed resource {ResourceId}", request.ResourceId);
            }
        }

        private async Task WaitWhileDataSetInUse(
            SemaphoreSlim waitCollectEvent,
            Common.Models.Abstract.Repositories.IRepositoryFactory repositoryFactory,
            ITaskSessionLog taskSessionLog,
            TempTableStateLogger tempTableStateLogger,
            ILogger logger,
            CancellationToken cancellationToken)
        {
            var requestDto = TaskDefinition.Request;
            // The job receives the resource id and the semaphore that InternalExecutionAsync
            // releases after preparation.
            var waitInUseJob = new WaitResourceInUseJob(requestDto.ResourceId, waitCollectEvent, repositoryFactory, tempTableStateLogger, logger);
            var jobLog = await taskSessionLog.CreateJobAsync(waitInUseJob.JobName, cancellationToken);
            await RunJobAsync(waitInUseJob, jobLog, logger, cancellationToken, false);
        }

        private static Common.Models.Tasks.ITaskJob CreateJob(
            Common.Models.Reports.CreateReportResourceRequestDto requestDto,
            SimpleCollectionExecutionContext context,
            TempTableStateLogger tempTableStateLogger,
            ILogger logger,
            Guid asyncTaskId)
        {
            return new ReportResourceCreationJob(
                context.ReporterClient,
                context.RepositoryFactory,
                context.AsyncTaskManager,
                context.DataSetPreparationConfiguration ?? Common.Models.Configuration.DataSetPreparationConfiguration.Default,
                requestDto,
                tempTableStateLogger,
                logger,
                asyncTaskId);
        }
    }
}
