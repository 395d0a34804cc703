using System;
using System.Collections.Concurrent;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Exceptions;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// The long-running requests of a service (log and package exports): each runs as a task under a new id, its
    /// status is read by that id (and by the user who started it), and its result, once completed, is the id
    /// that fetches the file.
    /// </summary>
    public sealed class BackgroundTaskTable<TResult>
    {
        private readonly ConcurrentDictionary<Guid, (int? UserId, Task<TResult> Task)> _tasks = new();

        public AsyncTaskStatus Start(Func<Task<TResult>> work, int? userId = null)
        {
            var id = Guid.NewGuid();
            _tasks[id] = (userId, Task.Run(work));
            return Status(id, userId);
        }

        public AsyncTaskStatus Status(Guid id, int? userId = null)
        {
            if (!_tasks.TryGetValue(id, out var entry) || entry.UserId != userId)
                throw new ObjectNotFoundException($"Task {id} is not found");
            var task = entry.Task;
            return new AsyncTaskStatus
            {
                Id = id,
                State = task.IsCanceled ? AsyncTaskState.Canceled
                    : task.IsFaulted ? AsyncTaskState.Failed
                    : task.IsCompletedSuccessfully ? AsyncTaskState.Completed
                    : AsyncTaskState.Running,
                Result = task.IsCompletedSuccessfully ? id.ToString() : task.IsFaulted ? task.Exception!.GetBaseException().Message : null
            };
        }

        /// <summary>The result of a completed task, by the id that its status gave.</summary>
        public TResult Result(string resultId)
        {
            if (!Guid.TryParse(resultId, out var id) || !_tasks.TryGetValue(id, out var entry) || !entry.Task.IsCompletedSuccessfully)
                throw new ObjectNotFoundException($"Result {resultId} is not found");
            return entry.Task.Result;
        }
    }
}
