using System;
using System.Collections.Concurrent;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.Reporter.Shared.Interfaces;
using Serilog;

namespace Cyleno.Reporter.Service.Managers.AsyncTasks
{
    /// <summary>
    /// Keeps the background tasks started for users (report exports and imports, offline reports) in memory
    /// by id. A task of another user is not found.
    /// </summary>
    public class AsyncTaskManager : IAsyncTaskManager
    {
        private readonly ConcurrentDictionary<Guid, IAsyncTask> _tasks = new();
        private readonly ILogger _log;

        public AsyncTaskManager(ILogger log)
        {
            _log = log;
        }

        public T StartTask<T>(Func<ILogger, T> taskCreationRequest) where T : class, IAsyncTask
        {
            var task = taskCreationRequest(_log);
            // The indexer overwrites, so a second task with the same id replaces the first without
            // cancelling it.
            _tasks[task.Id] = task;
            return task;
        }

        public void CancelTask(Guid taskId, int userId)
        {
            FindTask(taskId, userId).Cancel();
        }

        public IAsyncTask FindTask(Guid taskId, int userId)
        {
            // Only AsyncTask carries a UserId; any other IAsyncTask is found for every user. A
            // missing task and another user's task give the same exception.
            if (_tasks.TryGetValue(taskId, out var task) && (task is not AsyncTask owned || owned.UserId == userId))
            {
                return task;
            }

            throw new ObjectNotFoundException($"Task with ID \"{taskId}\" not found");
        }

        public T FindTask<T>(Guid taskId, int userId) where T : class, IAsyncTask
        {
            // A task of another type is reported as not found as well.
            return FindTask(taskId, userId) as T ?? throw new ObjectNotFoundException($"Task with ID \"{taskId}\" not found");
        }

        public void Dispose()
        {
            // Nothing else in this class removes a task, so every task is cancelled here before
            // the map is emptied.
            foreach (var task in _tasks.Values)
            {
                task.Cancel();
            }

            _tasks.Clear();
        }
    }
}
