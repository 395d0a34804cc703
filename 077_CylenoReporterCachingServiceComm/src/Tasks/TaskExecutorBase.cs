/*
 * Base for executors of one task type: ExecuteAsync casts the untyped task to T and passes it,
 * with the context, task log and token, to the subclass. A task of another type throws
 * InvalidCastException.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks
{
	public abstract class TaskExecutorBase<T> : ITaskExecutor where T : ITask
	{
		public async Task ExecuteAsync(ITask task, ITaskExecutionContext executionContext, ITaskLog taskLog, CancellationToken cancellationToken)
		{
			await InternalExecuteAsync((T)task, executionContext, taskLog, cancellationToken);
		}

		protected abstract Task InternalExecuteAsync(T task, ITaskExecutionContext executionContext, ITaskLog taskLog, CancellationToken cancellationToken);
	}
}
