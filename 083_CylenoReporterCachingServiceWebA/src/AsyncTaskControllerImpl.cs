/*
 * Exposes lookup and cancellation of background tasks held by a task manager. The manager calls
 * are synchronous, so their results are wrapped in already completed tasks.
 */
using Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;
using Cyleno.Reporter.CachingService.Common.Models.AsyncTasks;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

namespace Cyleno.Reporter.CachingService.WebApi
{
    public sealed class AsyncTaskControllerImpl : CCylenoControllerImplementationBase
    { 
        private readonly ExternallyOwned<IAsyncTaskManager> asyncTaskManager;

        public AsyncTaskControllerImpl(ExternallyOwned<IAsyncTaskManager> asyncTaskManager)
        {
            this.asyncTaskManager = asyncTaskManager;
        }

        internal Task<CylenoActionResult<AsyncTaskResponse>> GetAsyncTask(Guid taskId)
        {
            var task = asyncTaskManager.Value.Get(taskId);
            // An unknown id gives a not-found result instead of an exception, and a found task is
            // converted through the Map extension.
            return Task.FromResult<CylenoActionResult<AsyncTaskResponse>>(task != null ? task.Map() : NotFound());
        }

        internal Task<CylenoActionResult<EmptySuccessResponse>> CancelAsyncTask(Guid taskId)
        {
            asyncTaskManager.Value.Cancel(taskId);
            // The result of Cancel is not inspected, so unless Cancel throws, the reply is 204
            // with an empty success body.
            return Task.FromResult(new CylenoActionResult<EmptySuccessResponse>(new CylenoActionResult(204)));
        }
    }
}
