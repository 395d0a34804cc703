using System;
using Cyleno.Reporter;
using Cyleno.Reporter.Shared.AsyncTasks;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.Service.Managers.AsyncTasks
{
    /// <summary>
    /// IAsyncTaskManager in this build: no job of this build reaches its members, so each throws NotSupportedException.
    /// </summary>
    public class AsyncTaskManager : IAsyncTaskManager
    {
        public T StartTask<T>(Func<Serilog.ILogger, T> taskCreationRequest) where T : class, IAsyncTask => throw new NotSupportedException("not part of this build");
        public void CancelTask(Guid taskId, int userId) => throw new NotSupportedException("not part of this build");
        public IAsyncTask FindTask(Guid taskId, int userId) => throw new NotSupportedException("not part of this build");
        public T FindTask<T>(Guid taskId, int userId) where T : class, IAsyncTask => throw new NotSupportedException("not part of this build");
        public void Dispose()
        {
        }
    }
}
