/*
 * Wraps one scheduled task so that at most one run session is live at a time, with all session
 * state guarded by a single lock. StartTask claims the running flag under the lock, asks
 * SchedulerSessionFactory for a session and its lifetime scope, and subscribes to the session's
 * finished event. OnTaskFinishedFunc then disposes both, clears the flag, and either launches a
 * queued restart or raises OnTaskFinished. StartOrRestartTask queues a restart, instead of
 * starting, while a session is live. The remaining methods read session history from
 * ReporterDbContext or compute run times through the current trigger.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Autofac;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Notifications;
using Cyleno.StructuredLogging;
using Cyleno.StructuredLogging.Context;

namespace Cyleno.Reporter.Scheduler.Impl
{
    internal class ScheduleTask : IScheduleTask, IDisposable
    {
        private static readonly ILogger Log = LogProvider.GetLogger();

        private readonly SchedulerSessionFactory _sessionFactory;
        private readonly ILifetimeScope _lifetimeScope;

        private SchedulerSession _currentSession;
        private ILifetimeScope _currentSessionScope;
        /// <summary>
        /// Set when StartTask claims the slot, before the session exists, so ExecutingSession can
        /// still be null while this is true; cleared when the session finishes, when the start
        /// fails, or on Dispose.
        /// </summary>
        private bool _running;
        /// <summary>
        /// Holds only 0 or 1 and is changed with Interlocked: StartOrRestartTask moves it 0→1 and
        /// OnTaskFinishedFunc consumes 1→0. Several restart requests during one run therefore
        /// collapse into a single restart.
        /// </summary>
        private int _restart;
        private object _restartParameters;
        private readonly object _lock = new object();

        public int TaskId { get; }

        public string TaskName { get; }

        public TaskType TaskType { get; }

        public IScheduleTrigger ScheduleTrigger { get; private set; }

        public DateTimeOffset? NextRun { get; set; }

        public DateTime? ModificationDate { get; }

        public IScheduleTaskSession ExecutingSession
        {
            get
            {
                lock (_lock)
                {
                    return _currentSession;
                }
            }
        }

        public ScheduleTask(TaskBase task, IScheduleTrigger scheduleTrigger, ILifetimeScope lifetimeScope)
        {
            _lifetimeScope = lifetimeScope;
            ScheduleTrigger = scheduleTrigger;
            TaskId = task.Id;
            TaskName = task.TaskName;
            TaskType = task.TaskType;
            ModificationDate = task.ModificationDate;
            _sessionFactory = new SchedulerSessionFactory(lifetimeScope);
        }

        public event Action<IScheduleTask> OnTaskFinished;

        public void Dispose()
        {
            using var _ = Log.Operation($"Task[{TaskId}] '{TaskName}': Dispose ScheduleContext");
            lock (_lock)
            {
                if (_currentSession is not null)
                    Log.SuppressException(_currentSession.Dispose);
                if (_currentSessionScope is not null)
                    Log.SuppressException(_currentSessionScope.Dispose);

                _currentSession = null;
                _currentSessionScope = null;
                _running = false;

                if (ScheduleTrigger is IDisposable scheduleDisposable)
                    Log.SuppressException(scheduleDisposable.Dispose);
            }
        }

        public async Task<IScheduleTaskSession> StartTask(IScheduleTaskSession parent = null, bool manualStart = false, object parameters = null)
        {
            using var _ = Log.Operation($"Task[{TaskId}] {TaskType} '{TaskName}'");
            // The decision is captured inside the lock so that checking and claiming the flag
            // happen together; two concurrent callers cannot both pass.
            var running = false;
            lock (_lock)
            {
                if (_running)
                {
                    running = true;
                }
                else
                {
                    _running = true;
                }
            }

            if (running)
            {
                // If session is already running
                if (!manualStart)
                {
                    await CreateFakeSessionTask(ScheduleSessionStatus.Failed,
                        $"[Error]: Cannot start the {TaskName} according to the schedule because its previous session is still running. " +
                        "Consider increasing periodic execution interval for this server.");
                }

                throw new Shared.Exceptions.BadRequestException(TaskName + " is already running");
            }

            try
            {
                // Awaited outside the lock; the slot is already reserved by _running, so no second
                // start can slip in meanwhile.
                var (session, scope) = await _sessionFactory.StartNew(this, parent?.SessionId, manualStart);
                session.Parameters = parameters;
                // Removed again in OnTaskFinishedFunc before teardown.
                session.OnTaskFinished += OnTaskFinishedFunc;

                lock (_lock)
                {
                    _currentSession = session;
                    _currentSessionScope = scope;
                }

                return session;
            }
            catch (Exception)
            {
                // Resetting here lets the task be started again; without it _running would stay
                // true and every later start would throw.
                lock (_lock)
                {
                    _currentSession = null;
                    _currentSessionScope = null;
                    _running = false;
                }
                throw;
            }
        }

        public async Task CreateFakeSessionTask(ScheduleSessionStatus status, string logMessage)
        {
            // Start and end are both now, and the message is the single log entry; an "[Error]"
            // prefix, as in the overlap message, is what FindSessionErrorMessage looks for.
            await using var context = new ReporterDbContext(DbPriority.Low);
            await context.TaskSessions.AddAsync(new TaskSession
            {
                TaskId = TaskId,
                StartDate = DateTime.UtcNow,
                EndDate = DateTime.UtcNow,
                Visible = true,
                Status = status,
                SessionLogs = new List<TaskSessionLog>
                {
                    new TaskSessionLog {
                        LogDateTime = DateTime.UtcNow,
                        Details = logMessage
                    }
                }
            });

            await context.SaveChangesAsync();
            // Notification is sent only when the service is registered in the scope.
            if (_lifetimeScope.TryResolve<INotificationService>(out var service))
            {
                await service.Notify(NotificationTopic.Session, NotificationEventType.Updated);
            }
        }

        public async Task StartOrRestartTask(object parameters = null)
        {
            using var _ = Log.Operation($"Task[{TaskId}] {TaskType} '{TaskName}'");
            lock (_lock)
            {
                // While a run is live, nothing starts now; the parameters are stored for
                // OnTaskFinishedFunc. Example: calls with P1 then P2 during one run, where the
                // first moves _restart 0→1 ("planned") and the second finds 1 ("already planned"),
                // so the single restart runs with P2.
                if (_running)
                {
                    _restartParameters = parameters;
                    LogOperation.FinishText = Interlocked.CompareExchange(ref _restart, 1, 0) == 0
                        ? "Task restart planned"
                        : "Task restart already planned";
                    return;
                }
            }

            // StartTask rechecks the flag under its own lock, so a start that races in after the
            // check above makes StartTask throw, and that goes through SuppressExceptionAsync.
            await Log.SuppressExceptionAsync(() => StartTask(null, true, parameters));
        }

        public async Task<DateTimeOffset?> FindLastScheduledTime()
        {
            using var _ = Log.Operation($"Task[{TaskId}] '{TaskName}': FindLastScheduledTime");
            await using var context = new ReporterDbContext(DbPriority.Lowest);

            // Newest non-manual session with a set StartDate; manual runs are excluded, so only
            // scheduled starts count.
            var session = await context
                .TaskSessions
                .OrderByDescending(s => s.StartDate)
                .FirstOrDefaultAsync(s => s.StartDate != default && s.TaskId == TaskId && s.Manually == false);

            var startDate = session?.StartDate;
            // The comparison with default is true when no session was found (null), giving
            // "Never"; a stored StartDate is read as UTC.
            var sd = startDate == default
                ? "Never"
                : new DateTimeOffset(startDate.Value, TimeSpan.Zero).LocalDateTime.ToString("O");

            Log.Info("Previous start time: [{Time}]", sd);
            return session?.StartDate;
        }

        public async Task<string> FindSessionErrorMessage(int sessionId, CancellationToken cancel)
        {
            await using var context = new ReporterDbContext(DbPriority.Lowest);
            var sessionLogs = await context.TaskSessionLogs
                .Where(s => s.Session.Id == sessionId)
                .OrderBy(s => s.LogDateTime)
                .ToListAsync(cancel);

            // Errors take precedence over warnings, earliest first within each: a warning at 10:00
            // and an error at 10:05 returns the error. Returns an empty string when neither prefix
            // appears.
            var errorLog = sessionLogs.FirstOrDefault(e => e.Details.StartsWith("[Error]")) 
                           ?? sessionLogs.FirstOrDefault(e => e.Details.StartsWith("[Warning]"));

            return errorLog?.Details ?? string.Empty;
        }

        private void OnTaskFinishedFunc(SchedulerSession session)
        {
            using var _ = Log.Operation($"Task[{TaskId}] '{TaskName}': Finished");
            // Unsubscribed first so this session cannot call back into the task again.
            session.OnTaskFinished -= OnTaskFinishedFunc;

            object restartParameters;
            lock (_lock)
            {
                // Restart parameters are taken and cleared in the same lock as the teardown,
                // pairing them with the restart request made during this run.
                restartParameters = _restartParameters;
                _restartParameters = null;
                if (_currentSession is not null)
                    Log.SuppressException(_currentSession.Dispose);
                if (_currentSessionScope is not null)
                    Log.SuppressException(_currentSessionScope.Dispose);

                _currentSession = null;
                _currentSessionScope = null;
                _running = false;
            }

            // Consumes a pending restart (1→0) and starts it on the thread pool without awaiting
            // it; OnTaskFinished is raised only when no restart follows.
            if (Interlocked.CompareExchange(ref _restart, 0, 1) == 1)
                Task.Run(() => StartTask(null, true, restartParameters)).Forget(Log);
            else
                OnTaskFinished?.Invoke(this);
        }

        public Task<DateTimeOffset?> GetNextRunTime()
        {
            return ScheduleTrigger.GetNextRunTime(this);
        }

        internal void SetScheduleTrigger(IScheduleTrigger trigger)
        {
            // The new trigger is in place before the old one is disposed.
            var oldTrigger = ScheduleTrigger;
            ScheduleTrigger = trigger;

            if (oldTrigger is IDisposable scheduleDisposable)
                Log.SuppressException(scheduleDisposable.Dispose);

            // A periodic trigger is marked due immediately; other triggers leave NextRun empty.
            NextRun = trigger is PeriodicTrigger ? DateTimeOffset.Now : null;
        }

        public async Task<DateTimeOffset> CalcNextRunTime()
        {
            using var _ = Log.Operation($"Task[{TaskId}] '{TaskName}': Calculating start time");
            // A null from the trigger becomes MaxValue, meaning never; a time at or before now is
            // logged as "Now".
            var nextRuntTime = await ScheduleTrigger.GetNextRunTime(this) ?? DateTimeOffset.MaxValue;
            var st = nextRuntTime == DateTimeOffset.MaxValue
                ? "Never"
                : nextRuntTime <= DateTimeOffset.UtcNow ? "Now" : nextRuntTime.LocalDateTime.ToString("O");

            Log.Info("Task[{TaskId}] '{TaskName}': Next start time: [{TimeOffset}]", TaskId, TaskName, st);
            Log.Info("Next start time: [{TimeOffset}]", st);

            return nextRuntTime;
        }
    }
}
