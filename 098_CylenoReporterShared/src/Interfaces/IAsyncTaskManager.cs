/*
 * Starts, finds and cancels background tasks. StartTask hands a Serilog logger to the caller's
 * factory and returns the task it creates, and every lookup and cancel is keyed on both the task
 * id and the user id.
 */
using System;
using Cyleno.Reporter.Shared.AsyncTasks;

namespace Cyleno.Reporter.Shared.Interfaces
{
    public interface IAsyncTaskManager : IDisposable
    {
        T StartTask<T>(Func<Serilog.ILogger, T> taskCreationRequest) where T : class, IAsyncTask;
        void CancelTask(Guid taskId, int userId);
        IAsyncTask FindTask(Guid taskId, int userId);
        T FindTask<T>(Guid taskId, int userId) where T : class, IAsyncTask;

    }
}
