/*
 * Keeps one ScheduleTask per task id in a concurrent dictionary and drives them all from a single
 * long-running loop. Each pass of the loop starts the tasks that are due, then sleeps until the
 * earliest next run, for at most 30 seconds. Start loads the non-deleted tasks from the database,
 * launches a background rollback of interrupted sessions and starts the loop. Stop and Dispose
 * raise their states, ask executing sessions to stop, and wait for those sessions and the loop.
 * SetTask and finished tasks pulse a monitor so the loop recomputes its wait early.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autofac;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Shared.AsyncExtensions;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;
using static Cyleno.StructuredLogging.LogContextExtensions;
using static Cyleno.StructuredLogging.LogExtensions;

namespace Cyleno.Reporter.Scheduler.Impl;

public class Scheduler : IScheduler, IDisposable
{
    /// <summary>
    /// Caps each sleep of Run, so a run 10 minutes away is re-checked every 30 seconds; entries
    /// added by GetOrCreateTask, which sends no pulse, are noticed at the next wake.
    /// </summary>
    private static readonly TimeSpan IdleWaitTime = TimeSpan.FromSeconds(30);
    private static readonly ILogger Log = LogProvider.GetLogger(null, null);
    private readonly ILifetimeScope _lifetimeScope;

    public IEnumerable<IScheduleTask> Tasks => _tasks.Values;

    /// <summary>
    /// Keyed by TaskBase.Id, and exposed unchanged through Tasks.
    /// </summary>
    private readonly ConcurrentDictionary<int, ScheduleTask> _tasks = new ConcurrentDictionary<int, ScheduleTask>();
    private readonly AsyncMonitor _triggerChanged = new AsyncMonitor();
    /// <summary>
    /// Starts set, meaning stopped until Start; Reset and Set return false when the state was
    /// already in that position, which Start, Stop and Dispose use to detect repeated calls.
    /// </summary>
    private readonly AsyncState _mustStop = new AsyncState(true);
    private readonly AsyncState _disposed = new AsyncState(false);
    /// <summary>
    /// Serialises assigning _runTask with Stop and the dispose flag, so Stop never waits on a loop
    /// task that is still being replaced.
    /// </summary>
    private readonly object _taskStartStopLock = new();
    /// <summary>
    /// Begins completed so Stop and Dispose can wait on it even if Start never ran.
    /// </summary>
    private Task _runTask = Task.CompletedTask;

    public Scheduler(ILifetimeScope lifetimeScope)
    {
        _lifetimeScope = lifetimeScope;
    }

    public void Start()
    {
        using var logOp = Log.Operation("Loading tasks");
        if (_disposed.State)
            throw new ObjectDisposedException(nameof(Scheduler));

        if (!_mustStop.Reset())
        {
            Log.FunctionWarning("Already started");
            return;
        }

        // The rollback is not awaited, so it runs alongside task loading and the loop.
        Task.Factory.StartNew(RollbackTasksOnStart, TaskCreationOptions.LongRunning).Unwrap().Forget(Log);

        List<TaskBase> tasks;
        using (var db = new ReporterDbContext())
        {
            tasks = db.Tasks.Where(t => !t.Deleted).ToList();
        }

        foreach (var task in tasks)
        {
            // A task whose schedule settings fail to build a trigger is logged and skipped, so the
            // other tasks still load.
            try
            {
                var trigger = TriggerFactory.CreateSchedule(task.ScheduleSettings);
                var context = new ScheduleTask(task, trigger, _lifetimeScope);
                context.OnTaskFinished += OnTaskFinished;
                // The indexer replaces any entry already stored under the same id, such as one
                // left from an earlier Start.
                _tasks[task.Id] = context;
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to load task {TaskName} {TaskId}", task.TaskName, task.Id);
            }
        }

        lock (_taskStartStopLock)
        {
            // Unwrap makes _runTask complete when the async Run body ends, not at its first await.
            _runTask = Task.Factory.StartNew(Run, TaskCreationOptions.LongRunning).Unwrap();
        }
    }

    public void Stop()
    {
        using var logOp = Log.Operation();
        lock (_taskStartStopLock)
        {
            if (_disposed.State)
                throw new ObjectDisposedException(nameof(Scheduler));

            if (!_mustStop.Set())
            {
                Log.FunctionWarning("Already stopped");
                return;
            }

            var tasksToAwait = new List<Task> { _runTask };
            foreach (var taskContext in _tasks.Values)
            {
                var taskSession = taskContext.ExecutingSession;
                if (taskSession is null)
                    continue;

                // Only sessions whose WaiterForFinish state is set are asked to stop and added to
                // the wait list.
                if (taskSession.WaiterForFinish.State)
                {
                    // A failing stop request is suppressed, so the remaining sessions are still
                    // asked to stop and waited on.
                    Log.SuppressException(() => taskSession.AskStopAsync(false).Wait());
                    tasksToAwait.Add(taskSession.WaiterForFinish.WaitAsync());
                }
            }

            // Blocks the caller, while holding the lock, until Run has left its loop and every
            // listed session has finished.
            Task.WhenAll(tasksToAwait).Wait();
        }
    }

    private async Task Run()
    {
        // Both flags are checked at the start of every pass, so a Stop or Dispose that wakes the
        // wait below ends the loop.
        while (!_disposed.State && !_mustStop.State)
        {
            // MaxValue means no pending run; each pass lowers it to the earliest NextRun it sees.
            var nextRun = DateTimeOffset.MaxValue;
            try
            {
                foreach (var context in _tasks.Values)
                {
                    // A running task is skipped and adds nothing to nextRun, so a finished task
                    // must pulse the loop to be rescheduled quickly.
                    if (context.ExecutingSession is not null)
                        continue; // is already running
                    
                    // NextRun is cached across passes and asked from the trigger only when it is
                    // null.
                    context.NextRun ??= await context.CalcNextRunTime();
                    if (context.NextRun <= DateTimeOffset.UtcNow)
                    {
                        // Cleared before starting, so the pass after the run ends computes a fresh
                        // time from the trigger.
                        context.NextRun = null;
                        try
                        {
                            await context.StartTask();
                        }
                        catch (Exception e)
                        {
                            Log.Error(e, "StartTask '{TaskName}' failed", context.TaskName, context.TaskId);
                            // After a failed start the next scheduled time is taken, rather than
                            // retrying on the next pass.
                            context.NextRun = await context.CalcNextRunTime();
                        }
                    }

                    // Tracks the minimum: task A due at 10:05 and task B due at 10:02 give nextRun
                    // 10:02.
                    if (context.NextRun is not null && context.NextRun < nextRun)
                        nextRun = context.NextRun.Value;
                }
            }
            catch (Exception e)
            {
                Log.FunctionError(e);
                // An error aborts the pass, and the loop then waits the full 30-second cap before
                // trying again.
                nextRun = DateTimeOffset.MaxValue;
            }

            var waitTime = nextRun - DateTimeOffset.UtcNow;
            // A time already reached, for example a task that came due during the pass, starts
            // another pass at once.
            if (waitTime <= TimeSpan.Zero)
                continue;

            if (waitTime > IdleWaitTime)
                waitTime = IdleWaitTime;

            // Wakes on dispose, stop, a trigger pulse or the timeout, whichever comes first.
            await Task.WhenAny(_disposed.WaitAsync(), _mustStop.WaitAsync(), _triggerChanged.WaitAsync(), Task.Delay(waitTime));
        }
    }

    public void Dispose()
    {
        lock (_taskStartStopLock)
        {
            // The flag is set under the start/stop lock, so a concurrent Stop either finishes
            // first or sees the object disposed; a second Dispose returns here.
            if (!_disposed.Set())
                return;
        }

        using var logOp = Log.Operation();
        Log.Info("Disposing tasks...");

        // Sessions and the loop are waited on, as in Stop, only if the scheduler was still
        // running.
        if (_mustStop.Set())
        {
            var tasksToAwait = new List<Task>();
            lock (_taskStartStopLock)
            {
                tasksToAwait.Add(_runTask);
            }

            foreach (var taskContext in _tasks.Values)
            {
                var taskSession = taskContext.ExecutingSession;
                if (taskSession is null)
                    continue;

                if (taskSession.WaiterForFinish.State)
                {
                    Log.SuppressException(() => taskSession.AskStopAsync(false).Wait());
                    tasksToAwait.Add(taskSession.WaiterForFinish.WaitAsync());
                }
            }

            Task.WhenAll(tasksToAwait).Wait();
        }

        // Each ScheduleTask is disposed on the thread pool with its exceptions suppressed, and all
        // disposals are waited on before the dictionary is cleared.
        Task.WaitAll(_tasks.Values.Select(t => Log.SuppressExceptionAsync(() => Task.Run(t.Dispose))).ToArray());

        _tasks.Clear();
    }

    public IScheduleTask GetOrCreateTask(TaskBase task)
    {
        if (_disposed.State)
            throw new ObjectDisposedException(nameof(Scheduler));

        if (task is null)
            throw new ArgumentNullException(nameof(task));

        using var logOp = Log.Operation("GetOrCreateTask", $"Task[{task.Id}] {task.TaskType} '{task.TaskName}'");
        // An existing entry is returned unchanged even if the given task has different schedule
        // settings; new entries are not pulsed to the loop.
        var context = _tasks.GetOrAdd(task.Id, _ =>
        {
            var trigger = TriggerFactory.CreateSchedule(task.ScheduleSettings);
            var context = new ScheduleTask(task, trigger, _lifetimeScope);
            context.OnTaskFinished += OnTaskFinished;
            return context;
        });

        return context;
    }

    public async Task<IScheduleTask> SetTask(TaskBase task, IScheduleTrigger scheduleTrigger)
    {
        if (_disposed.State)
            throw new ObjectDisposedException(nameof(Scheduler));

        if (scheduleTrigger is null)
            throw new ArgumentNullException(nameof(scheduleTrigger));

        if (task is null)
            throw new ArgumentNullException(nameof(task));

        using var logOp = Log.Operation("SetTask", $"Task[{task.Id}] {task.TaskType} '{task.TaskName}' with {scheduleTrigger.GetType().Name}");
        // A new id gets a fresh ScheduleTask; an existing one keeps its object and any running
        // session and only has its trigger swapped.
        var context = _tasks.AddOrUpdate(task.Id, _ =>
        {
            var context = new ScheduleTask(task, scheduleTrigger, _lifetimeScope);
            context.OnTaskFinished += OnTaskFinished;
            return context;
        }, (_, oldContext) =>
        {
            oldContext.SetScheduleTrigger(scheduleTrigger);
            return oldContext;
        });

        // Pulsing only while running lets the loop recompute its wait with the new trigger instead
        // of sleeping up to 30 seconds.
        if (!_mustStop.State)
            _triggerChanged.Pulse();

        return context;
    }

    public async Task<IScheduleTaskSession> RunTask(TaskBase task, bool manualStart = true)
    {
        using var logOp = Log.Operation("RunTask", $"RunTask[{task.Id}] {task.TaskType} '{task.TaskName}'");
        if (_disposed.State)
            throw new ObjectDisposedException(nameof(Scheduler));

        // Manual runs require a started scheduler, although the task is created on demand below.
        if (_mustStop.State)
            throw new InvalidOperationException("Scheduler not started");

        var context = GetOrCreateTask(task);
        return await context.StartTask(manualStart: manualStart);
    }

    public async Task<IScheduleTask> TryRemoveTask(int taskId)
    {
        if (_disposed.State)
            throw new ObjectDisposedException(nameof(Scheduler));

        // Removed first, so the loop stops seeing the task while its session is being cancelled.
        _tasks.TryRemove(taskId, out var taskScheduleContext);

        using var logOp = Log.Operation("RemoveTask", $"Task[{taskId}] {taskScheduleContext?.TaskType} '{taskScheduleContext?.TaskName}'");
        if (taskScheduleContext is null)
        {
            LogOperation.FinishText = "Not found";
            return null;
        }

        // Unsubscribed so the cancelled session's finish does not pulse the loop.
        taskScheduleContext.OnTaskFinished -= OnTaskFinished;

        var session = taskScheduleContext.ExecutingSession;
        if (session is not null)
        {
            Log.Info("Waiting to stop");
            // The session is cancelled and fully awaited before the task object is disposed.
            await session.AskCancelByUserAsync(false);
            await session.WaiterForFinish.WaitAsync();
        }

        taskScheduleContext.Dispose();
        return taskScheduleContext;
    }

    public async Task<IScheduleTaskInstance> FindSessionTaskInstance(int taskSessionId)
    {
        if (_disposed.State)
            throw new ObjectDisposedException(nameof(Scheduler));

        using var scope = Log.Operation($"FindSessionInstance[{taskSessionId}]");

        await using var context = new ReporterDbContext();
        // The database row supplies the task id needed to find the executing session in memory.
        var taskSession = await context.TaskSessions.FirstOrDefaultAsync(s => s.Id == taskSessionId);
        if (taskSession is null)
            throw new BadRequestException($"Task session with ID \"{taskSessionId}\" not found");

        var scheduledSession = _tasks.TryGetValue(taskSession.TaskId, out var context2) ? context2.ExecutingSession : null;
        // The id must match the session the task is executing now; older or foreign sessions are
        // rejected.
        if (scheduledSession is null || scheduledSession.SessionId != taskSessionId)
            throw new BadRequestException($"Task session \"{taskSessionId}\" is not running");

        return scheduledSession.TaskInstance;
    }

    private void OnTaskFinished(IScheduleTask context)
    {
        // Pulses are skipped while stopping or disposed, because the loop is exiting anyway.
        if (_mustStop.State || _disposed.State)
            return;

        _triggerChanged.Pulse();
    }

    private async Task RollbackTasksOnStart()
    {
        await using var context = new ReporterDbContext();
        // The && binds before the ||, so uncommitted sessions are rolled back even when their task
        // is deleted, while unfinished statuses count only for non-deleted tasks.
        var activeSessions = await context.TaskSessions
            .Include(s => s.Task)
            .Where(s => s.Task.Deleted == false && (
                           s.Status != ScheduleSessionStatus.Warning && 
                           s.Status != ScheduleSessionStatus.Failed && 
                           s.Status != ScheduleSessionStatus.Success && 
                           s.Status != ScheduleSessionStatus.Stopped
                       )
                       || s.IsCommited == false) // запускаем откат ИБ также для необработанных процессом задач, в том сессий со статусом "завершено" но не подтвержденных
            .ToListAsync();

        var sessionFactory = new SchedulerSessionFactory(_lifetimeScope);
        foreach (var session in activeSessions)
        {
            try
            {
                // A throwaway task context with a dummy trigger is used and disposed after each
                // session, so rollback never touches the scheduled entries.
                using var taskContext = new ScheduleTask(session.Task, new DummyTrigger(), _lifetimeScope);
                var (scheduleSession, scope) = await sessionFactory.FinaliseInterrupted(taskContext, session);
                await using var _ = scope;
                // Sessions are rolled back one after another, each fully finished before the next
                // starts.
                await scheduleSession.WaiterForFinish.WaitAsync();
            }
            catch (Exception e)
            {
                // One failing rollback is logged and the remaining sessions are still processed.
                Log.Error(e, "Failed to rollback session from task {TaskName} {TaskId}", session.Task.TaskName, session.Task.Id);
            }
        }
    }
}
