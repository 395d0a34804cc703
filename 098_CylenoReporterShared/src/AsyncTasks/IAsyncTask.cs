using System;

namespace Cyleno.Reporter.Shared.AsyncTasks
{
    /// <summary>
    /// A background task held by IAsyncTaskManager, which finds it again by Id.
    /// </summary>
    public interface IAsyncTask
    {
        Guid Id { get; }

        AsyncTaskState State { get; }

        /// <summary>
        /// The result once the task has completed, otherwise null.
        /// </summary>
        object Result { get; }

        /// <summary>
        /// Asks the task to stop; used by IAsyncTaskManager.CancelTask.
        /// </summary>
        void Cancel();
    }
}
