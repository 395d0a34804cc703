using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.AsyncTasks;
using Serilog;

namespace Cyleno.Reporter.Service.Managers.AsyncTasks
{
    /// <summary>
    /// A background task of one user and kind: it runs its work at once and keeps the work's result, or
    /// the failure's message.
    /// </summary>
    public class AsyncTask : IAsyncTask
    {
        private readonly CancellationTokenSource _cancel = new();

        public AsyncTask(ILogger log, int userId, string kind, Func<CancellationToken, Task<object>> work)
        {
            UserId = userId;
            Kind = kind;
            State = AsyncTaskState.Running;
            Completion = Task.Run(async () =>
            {
                try
                {
                    Result = await work(_cancel.Token);
                    State = AsyncTaskState.Completed;
                }
                catch (OperationCanceledException) when (_cancel.IsCancellationRequested)
                {
                    State = AsyncTaskState.Canceled;
                }
                catch (Exception e)
                {
                    log.Error(e, "{TaskKind} task failed", kind);
                    Result = e.Message;
                    State = AsyncTaskState.Failed;
                }
            });
        }

        public Guid Id { get; } = Guid.NewGuid();

        public int UserId { get; }

        /// <summary>What the task does (export, import, offline report); a status query names the kind it asks for.</summary>
        public string Kind { get; }

        public AsyncTaskState State { get; private set; }

        public object Result { get; private set; }

        public Task Completion { get; }

        public AsyncTaskStatus GetStatus() => new() { Id = Id, State = State, Result = Result };

        public void Cancel()
        {
            if (State == AsyncTaskState.Running)
            {
                _cancel.Cancel();
            }
        }
    }
}
