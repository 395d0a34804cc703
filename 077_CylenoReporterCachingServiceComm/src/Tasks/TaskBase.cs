/*
 * Base for typed tasks: ExecuteAsync casts the untyped context to TExecutionContext and delegates
 * to the subclass, while RunJobAsync lets subclasses run a single job inside its own job session
 * log. That session is started before the job, finished with Success, Canceled or Failed, and
 * disposed on exit. Failures are written to both the logger and the session log, then rethrown
 * unless throwOnException is false.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks
{
	public abstract class TaskBase<TTaskDefinition, TExecutionContext> : ITask
		where TTaskDefinition : ITaskDefinition
		where TExecutionContext : ITaskExecutionContext
	{
		protected readonly TTaskDefinition TaskDefinition;

		protected TaskBase(TTaskDefinition taskDefinition)
		{
			TaskDefinition = taskDefinition;
		}

		public async Task ExecuteAsync(ITaskExecutionContext context, ITaskSessionLog sessionLog, CancellationToken cancellationToken)
		{
			// A context of the wrong type throws InvalidCastException here, before any subclass
			// code runs.
			await InternalExecutionAsync((TExecutionContext)context, sessionLog, cancellationToken);
		}

		protected abstract Task InternalExecutionAsync(
			TExecutionContext context,
			ITaskSessionLog sessionLog,
			CancellationToken cancellationToken);


		protected virtual async Task RunJobAsync(
			ITaskJob job,
			IJobLog jobLog,
			ILogger logger,
			CancellationToken cancellationToken,
			bool throwOnException = true)
		{
			using var jobSessionLog = await jobLog.StartJobSessionAsync(cancellationToken);
			try
			{
				logger.LogInformation("Start job '{Name}'", job.JobName);
				await jobSessionLog.LogInfoAsync($"Job '{job.JobName}' has been started", cancellationToken);
				await job.ExecuteAsync(jobSessionLog, cancellationToken);
				await jobSessionLog.LogInfoAsync("Job was finished", cancellationToken);
				await jobSessionLog.FinishSessionAsync(ExecutionResult.Success, cancellationToken);
				logger.LogInformation("Job '{Name}' finished", job.JobName);
			}
			catch (OperationCanceledException)
			{
				logger.LogWarning("Job '{Name}' cancelled", job.JobName);
				// CancellationToken.None is used because the caller's token may already be
				// cancelled, which could otherwise abort writing the warning and the Canceled
				// result.
				await jobSessionLog.LogWarningAsync("Job was cancelled", CancellationToken.None);
				await jobSessionLog.FinishSessionAsync(ExecutionResult.Canceled, CancellationToken.None);
				if (throwOnException) throw;
			}
			catch (Exception ex)
			{
				logger.LogError(ex, "Job '{Name}' failed", job.JobName);
				await jobSessionLog.LogError($"Failed to save the collected report data. {ex.GetBaseException().Message}", cancellationToken);
				await jobSessionLog.FinishSessionAsync(ExecutionResult.Failed, cancellationToken);
				// Rethrows with the original stack trace preserved, unlike throw ex.
				if (throwOnException) ExceptionDispatchInfo.Capture(ex).Throw();
			}
		}
	}
}
