/*
 * Writes an error entry to the task logger, taking the event type and the message from the store.
 * The message is wrapped in a new exception that is never thrown, so the log entry has no stack
 * trace.
 */
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Abstract.Logger;
using Cyleno.Deployment.Implementation;
using MelneRio.Agent.Deployment.Scenarios.Activities.Extensions;
using System;
using System.Threading;
using System.Threading.Tasks;
using IDeploymentTaskLogger = Cyleno.Deployment.Implementation.TaskLog.IDeployTaskLogger;
using TaskStoreKeys = MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys.TaskStoreKeys;

namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Common
{
    internal class LogTaskFailureTask : DeploymentTaskBase
    {
        private readonly string _taskEventKey;
        private readonly string _errorMessageKey;

        public LogTaskFailureTask(
            Guid guid,
            TaskExecutionContext.IContextAccessor ctxAccessor,
            string taskEventKey,
            string errorMessageKey)
            : base(guid, ctxAccessor)
        {
            _taskEventKey = taskEventKey;
            _errorMessageKey = errorMessageKey;
        }

        protected override Task DoStartAsync(ITaskSharedStore store, ITaskContext ctx, CancellationToken cancellationToken)
        {
            var errorMessage = store.GetAs<string>(_errorMessageKey);
            var eventType = store.GetAs<int>(_taskEventKey);
            // A missing message is logged as an empty one.
            ctx.TaskLogger.LogException(eventType, new Exception(errorMessage ?? ""));

            return Task.CompletedTask;
        }
    }
}
