using System.Collections;
using Microsoft.EntityFrameworkCore;
using Cyleno.StructuredLogging;

namespace MelneRio.Collector.Vbm.CollectorModels
{
    public abstract partial class TaskBase : IProperties
    {
        /// <summary>
        /// One collection pass, started by the work timer or ForceUpdate: a pass still running makes
        /// this one a no-op; the task's host and user are read again each time, so a renamed host or
        /// a new password is used from the next pass on.
        /// </summary>
        private async Task OnWorkTimer()
        {
            CancellationToken cancel;
            SemaphoreSlim workLock;
            lock (_lock)
            {
                if (_cancelSource == null || _workLock == null)
                    return;
                cancel = _cancelSource.Token;
                workLock = _workLock;
            }

            if (!await workLock.WaitAsync(0, cancel))
                return;

            using var operation = Log.Operation();
            try
            {
                var host = Collector.HostPool[HostId];
                var user = Collector.UserPool[UserId];
                await UpdateCollections(host, user, cancel);
                SetState(ETaskState.Running, string.Empty);
            }
            catch (OperationCanceledException) when (cancel.IsCancellationRequested)
            {
            }
            catch (Exception e)
            {
                Log.FunctionError(e);
                SetState(ETaskState.Running, e.Message);
            }
            finally
            {
                workLock.Release();
            }
        }

        /// <summary>
        /// Moves the task to another user of the collector and returns the user it had.
        /// </summary>
        public Guid SwitchUser(Guid user)
        {
            using var operation = Log.Operation($"User: {user}");
            ThrowIfDisposed();

            var newUser = Collector.UserPool[user];
            using var dbContext = new CollectorDbContext(Collector.Config, Log);
            var dbTask = dbContext.Tasks.First(t => t.TaskId == Id);
            var previous = dbTask.UserId;
            dbTask.UserId = newUser.Id;
            dbContext.SaveChanges();
            UserId = newUser.Id;
            return previous;
        }
    }
}
