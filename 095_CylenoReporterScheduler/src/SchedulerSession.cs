/*
 * Runs one scheduled task session as a hierarchical state machine. Execution runs on a
 * long-running task. When execution ends stopped, canceled, timed out or failed, a rollback
 * follows, and a finished state then writes the final status, 100% progress and end date to the
 * session row. Public calls, session log calls, the timeout timer and the periodic database sync
 * all fire triggers into one queued machine. The entry actions of Running and of the rollback
 * substates start background work that fires Executed when it is done, and the substate reached by
 * then picks the next state. Progress only rises, is clamped to 0..100 and is written under a
 * monitor that the final write also takes. Dispose cancels both tokens and blocks until a finished
 * state is reached.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Serilog;
using Serilog.Events;
using Stateless;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Entities.Reporter.Scheduling;
using Cyleno.Reporter.Entities.Utilities;
using Cyleno.Reporter.Shared;
using Cyleno.Reporter.Shared.AsyncExtensions;
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Exceptions;
using SelvoVio;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Scheduler;

// State machine - https://github.com/dotnet-state-machine/stateless
internal class SchedulerSession: IScheduleTaskSession
{
    /// <summary>
    /// User-facing texts written as session log entries on timeout, failure, failed rollback,
    /// shutdown and cancel. AddSessionLogAsyncSafe puts the task name in front, so a stored entry
    /// reads like "[Error]: &lt;task name&gt;: Session timed out".
    /// </summary>
    private const string TimeoutUiMessage = "Session timed out";
    private const string ExceptionUiMessage = "Session failed";
    private const string RollbackExceptionUiMessage = "Session rollback failed";
    private const string AbortedUiMessage = "Session aborted due to server shutdown";
    private const string CanceledUiMessage = "Session canceled";
    /// <summary>
    /// Prefixes at the start of every TaskSessionLog.Details written by AddSessionLogAsync.
    /// UpdateJobProgressFromDbSafe matches them case-insensitively to decide whether a row read
    /// back from the database fires Fail or Warning, so changing one stops rows already stored from
    /// matching.
    /// </summary>
    internal const string LevelTextError   = "[Error]";
    internal const string LevelTextWarning = "[Warning]";
    internal const string LevelTextInfo    = "[Info]";

    /// <summary>
    /// Set by OnFinished when a finished state is entered; Dispose blocks on it.
    /// </summary>
    private readonly AsyncState _waiterToFinish = new(false);
    /// <summary>
    /// Set after the execution phase has fired Executed, whether Execute returned or threw;
    /// rollback never sets it.
    /// </summary>
    private readonly AsyncState _waiterForExecution = new(false);
    /// <summary>
    /// Held by each background progress write and by OnFinished's final write, so the final row
    /// update never interleaves with an older progress save. SetProgress skips its write while the
    /// monitor is held, and Dispose takes and releases it to wait out a write in flight.
    /// </summary>
    private readonly AsyncMonitor _writeProgressMonitor = new();
    /// <summary>
    /// Token handed to TaskInstance.Execute; cancelled on entry to RunningWithStop or its
    /// substates, and by Dispose.
    /// </summary>
    private readonly CancellationTokenSource _askStopCts = new();
    /// <summary>
    /// Cancelled only by Dispose; its token aborts database calls, waits for the SQL server and
    /// rollback retries.
    /// </summary>
    private readonly CancellationTokenSource _disposeCts = new();
    /// <summary>
    /// Ids of TaskSessionLog rows already raised through OnAddSessionLog; every access locks the
    /// set itself.
    /// </summary>
    private readonly HashSet<int> _logEventsIdHash = [];
    private readonly StateMachine<State, Trigger> _sm;
    /// <summary>
    /// Dispose sets both timers to null, so SetTaskTimeout and SyncProgressFromDb do nothing after
    /// that.
    /// </summary>
    private Timer? _timeoutTimer;
    private Timer? _progressFromDbTimer;
    /// <summary>
    /// Wraps SetProgress and is passed to Execute, so the task's reports go through the clamp and
    /// the rise-only check.
    /// </summary>
    private readonly IProgress<int> _progress;
    /// <summary>
    /// Last accepted progress, 0 to 100, which only rises; SetProgress changes it through
    /// Interlocked and OnFinished sets it to 100.
    /// </summary>
    private int _progressValue;
    private int _disposed;
    /// <summary>
    /// 1 while UpdateJobProgressFromDbSafe runs, so overlapping timer ticks and end-of-phase syncs
    /// return at once.
    /// </summary>
    private int _updatingJobProgressFromDb;
    /// <summary>
    /// Set by SyncProgressFromDb. While true, the end of execution and the end of rollback run one
    /// more database sync before firing their trigger.
    /// </summary>
    private bool _progressFromDbEnabled;

    private ILogger Log { get; }

    public IReadonlyAsyncState WaiterForFinish => _waiterToFinish;
    public IReadonlyAsyncState WaiterForExecution => _waiterForExecution;
    public int TaskId { get; }
    public string TaskName { get; }
    public int SessionId { get; }
    public int ProgressValue => _progressValue;
    public ScheduleSessionStatus Status { get; private set; }
    public bool ManualRun { get; }
    /// <summary>
    /// Set on entry to RunningWithCancel and never cleared.
    /// </summary>
    public bool Canceled { get; private set; }
    public DateTime StartTime { get; }

    public event Action<SchedulerSession>? OnTaskFinished;
    public event Action<string>? OnAddSessionLog;
    public event Action<int>? OnProgressChanged;
    public event Action<ScheduleSessionStatus>? OnStatusChanged;
    /// <summary>
    /// Raised on the rollback thread after each SQL error that leads to another attempt, with the
    /// error text and the dispose token.
    /// </summary>
    public event Action<IScheduleTaskSession, string, CancellationToken>? OnRollbackRepeatedAfterFail;
    /// <summary>
    /// Raised once Rollback returns without throwing, before Executed is fired.
    /// </summary>
    public event Action<IScheduleTaskSession, CancellationToken>? OnRollbackFinished;

    public object? Parameters { get; set; }
    /// <summary>
    /// Used without a null check by the execution and rollback threads. If it is still null when
    /// execution starts, the resulting exception takes the Fail path.
    /// </summary>
    public IScheduleTaskInstance? TaskInstance { get; set; }

    /// <summary>
    /// MakeStateMachine arranges these in a hierarchy. Running, Rollback and Finished are
    /// superstates whose permits and ignored triggers apply to their substates unless a substate
    /// overrides them, and RunningWithCancel and RunningWithTimeout sit under RunningWithStop.
    /// </summary>
    public enum State
    {
        Initial,
        Running,
        RunningWithCancel,
        RunningWithStop,
        RunningWithTimeout,
        RunningWithWarning,
        RunningWithFail,
        Rollback,
        RollbackOnCancel,
        RollbackOnStop,
        RollbackOnTimeout,
        RollbackOnFail,
        Finished,
        FinishedWithSuccess,
        FinishedWithCancel,
        FinishedWithStop,
        FinishedWithTimeout,
        FinishedWithWarning,
        FinishedWithFail,
        FinishedWithFailedRollback
    }

    /// <summary>
    /// The silent variants reach the same states as CancelByUser and Stop but skip the log entry
    /// written on entry. Executed is fired by the background execution and rollback work to leave
    /// the current phase.
    /// </summary>
    public enum Trigger
    {
        Execute,
        Executed,
        Rollback,
        CancelByUser,
        CancelSilent,
        Stop,
        StopSilent,
        Timeout,
        Warning,
        Fail,
        RollbackFailed
    }

    /// <summary>
    /// The timeout timer is armed here as a one-shot with ReporterSettings.JobTimeoutMinutes as due
    /// time, so the timeout counts from construction, not from StartAsync. The DB progress timer
    /// stays disarmed until SyncProgressFromDb. StartTime is DateTime.MinValue when the row has no
    /// start date.
    /// </summary>
    public SchedulerSession(IScheduleTask task, TaskSession session, ILogger log)
    {
        TaskId = task.TaskId;
        TaskName = task.TaskName;
        SessionId = session.Id;
        StartTime = session.StartDate ?? DateTime.MinValue;
        Log = log;
        ManualRun = session.Manually;
        _progress = new ProgressSimpleInt(SetProgress);
        _timeoutTimer = new Timer(OnTimeoutTimer, this, ReporterSettings.JobTimeoutMinutes, Timeout.InfiniteTimeSpan);
        // The callback receives the session through the timer state and discards the returned
        // task; Forget logs its faults.
        _progressFromDbTimer = new Timer(s => UpdateJobProgressFromDbSafe((SchedulerSession)s!).Forget(((SchedulerSession)s!).Log), this, Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
        _sm = MakeStateMachine();

        // Builds a Serilog message template framed by two tab-indented rows of 150 dashes; the
        // Information call's three arguments fill its placeholders.
        var logEntry = new StringBuilder();
        logEntry
            .AppendLine()
            .Append('\t')
            .Append('-', 150)
            .AppendLine()
            .Append('\t')
            .Append("Starting Task[{TaskId}] '{TaskName}' TaskType: {TaskType}")
            .AppendLine()
            .Append('\t')
            .Append('-', 150);

        Log.Information(logEntry.ToString(), task.TaskId, task.TaskName, task.TaskType);
    }

    /// <summary>
    /// hideMessage picks StopSilent, which reaches RunningWithStop like Stop but writes no
    /// AbortedUiMessage entry. In RunningWithStop and its substates, and in the Rollback and
    /// Finished states, stops are ignored. In Initial no stop is configured, so FireAsync throws.
    /// </summary>
    public async Task AskStopAsync(bool hideMessage = false)
    {
        await _sm.FireAsync(hideMessage ? Trigger.StopSilent : Trigger.Stop);
    }

    /// <summary>
    /// Reaching RunningWithCancel also runs RunningWithStop's entry actions, so the status becomes
    /// Stopping, the Execute token is cancelled and Canceled is set. CancelSilent skips only the
    /// CanceledUiMessage entry.
    /// </summary>
    public async Task AskCancelByUserAsync(bool hideMessage = false)
    {
        await _sm.FireAsync(hideMessage ? Trigger.CancelSilent : Trigger.CancelByUser);
    }

    /// <summary>
    /// Valid only from Initial. The returned task completes once the Processing status is written
    /// and the execution thread is started, not when the task ends; WaiterForExecution and
    /// WaiterForFinish report that.
    /// </summary>
    public Task StartAsync()
    {
        return _sm.FireAsync(Trigger.Execute);
    }

    /// <summary>
    /// Valid only from Initial. It skips execution and goes straight to RollbackOnFail, which ends
    /// in FinishedWithFail, or in FinishedWithFailedRollback when the rollback fails.
    /// </summary>
    public Task StartRollbackAsync()
    {
        return _sm.FireAsync(Trigger.Rollback);
    }

    /// <summary>
    /// Changes state only and writes no log entry. From Running it moves to RunningWithWarning,
    /// whose Executed leads to FinishedWithWarning.
    /// </summary>
    public Task SetWarnStateAsync()
    {
        return _sm.FireAsync(Trigger.Warning);
    }

    /// <summary>
    /// From Running, RunningWithWarning or RunningWithFail it reaches or stays in RunningWithFail,
    /// so the end of execution rolls back and finishes as Failed. States under RunningWithStop
    /// ignore it.
    /// </summary>
    public Task SetFailStateAsync()
    {
        return _sm.FireAsync(Trigger.Fail);
    }

    /// <summary>
    /// These three pass changeState true, so an error entry also fires Fail and a warning entry
    /// fires Warning, before the row is saved.
    /// </summary>
    public Task AddSessionLogInfoAsync(string message)
    {
        return AddSessionLogAsync(LogEventLevel.Information, message);
    }

    public Task AddSessionLogWarnAsync(string message)
    {
        return AddSessionLogAsync(LogEventLevel.Warning, message);
    }

    public Task AddSessionLogErrorAsync(string message)
    {
        return AddSessionLogAsync(LogEventLevel.Error, message);
    }

    /// <summary>
    /// A null timeout disarms the timer. Any other value restarts it as a one-shot from now,
    /// replacing the due time set in the constructor.
    /// </summary>
    public void SetTaskTimeout(TimeSpan? timeout = default)
    {
        _timeoutTimer?.Change(timeout ?? Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
    }

    /// <summary>
    /// A null period uses ReporterSettings.JobSyncProgressDbPeriodSeconds as both the first delay
    /// and the interval.
    /// </summary>
    public void SyncProgressFromDb(TimeSpan? period = default)
    {
        _progressFromDbEnabled = true;
        _progressFromDbTimer?.Change(period ?? ReporterSettings.JobSyncProgressDbPeriodSeconds, period ?? ReporterSettings.JobSyncProgressDbPeriodSeconds);
    }

    private StateMachine<State, Trigger> MakeStateMachine()
    {
        // In queued mode a trigger fired while a transition's entry actions still run waits until
        // that transition is complete, so background threads and timers can fire at any time
        // without nesting transitions.
        var sm = new StateMachine<State, Trigger>(State.Initial, FiringMode.Queued);

        sm.OnTransitioned(tr => Log.Info(@"State changed from ""{0}"" to ""{1}"" by ""{2}""", tr.Source, tr.Destination, tr.Trigger));

        // Only Execute and Rollback are permitted from Initial; any other trigger there makes
        // FireAsync throw.
        sm.Configure(State.Initial)
            .Permit(Trigger.Execute, State.Running)
            .Permit(Trigger.Rollback, State.RollbackOnFail);

        // Entry actions run in order, so Processing is written before the execution thread starts.
        // Moving from Running into one of its substates does not rerun them, because the machine
        // stays inside Running.
        sm.Configure(State.Running)
            .OnEntryAsync(() => SetSessionStatus(ScheduleSessionStatus.Processing))
            .OnEntryAsync(StartExecuting)
            .Permit(Trigger.Executed, State.FinishedWithSuccess)
            .Permit(Trigger.CancelByUser, State.RunningWithCancel)
            .Permit(Trigger.CancelSilent, State.RunningWithCancel)
            .Permit(Trigger.Stop, State.RunningWithStop)
            .Permit(Trigger.StopSilent, State.RunningWithStop)
            .Permit(Trigger.Timeout, State.RunningWithTimeout)
            .Permit(Trigger.Warning, State.RunningWithWarning)
            .Permit(Trigger.Fail, State.RunningWithFail);

        // AbortedUiMessage is logged only for Stop, and cancelling _askStopCts asks Execute to
        // end. Later stops, cancels, timeouts, warnings and fails are all ignored. For example,
        // the cancelled Execute throws, that maps to Stop and changes nothing, and Executed then
        // leads to RollbackOnStop.
        sm.Configure(State.RunningWithStop)
            .SubstateOf(State.Running)
            .OnEntryAsync(() => SetSessionStatus(ScheduleSessionStatus.Stopping))
            .OnEntryAsync(t => t.Trigger == Trigger.Stop ? AddSessionLogAsyncSafe(LogEventLevel.Warning, AbortedUiMessage, false) : Task.CompletedTask)
            .OnEntry(() => _askStopCts.Cancel())
            .Ignore(Trigger.CancelByUser)
            .Ignore(Trigger.CancelSilent)
            .Ignore(Trigger.Stop)
            .Ignore(Trigger.StopSilent)
            .Ignore(Trigger.Timeout)
            .Ignore(Trigger.Warning)
            .Ignore(Trigger.Fail)
            .Permit(Trigger.Executed, State.RollbackOnStop);

        // Entering from Running first runs RunningWithStop's entry actions, then sets Canceled
        // and, for CancelByUser only, logs CanceledUiMessage. It inherits the ignored triggers and
        // overrides Executed to go to RollbackOnCancel.
        sm.Configure(State.RunningWithCancel)
            .SubstateOf(State.RunningWithStop)
            .OnEntry(() => Canceled = true)
            .OnEntryAsync(t => t.Trigger == Trigger.CancelByUser ? AddSessionLogAsyncSafe(LogEventLevel.Warning, CanceledUiMessage, false) : Task.CompletedTask)
            .Permit(Trigger.Executed, State.RollbackOnCancel);

        // It inherits RunningWithStop's entry, so a timeout sets Stopping and cancels the Execute
        // token. The TimeoutUiMessage error entry uses changeState false, so it does not fire Fail
        // on top.
        sm.Configure(State.RunningWithTimeout)
            .SubstateOf(State.RunningWithStop)
            .OnEntryAsync(() => AddSessionLogAsyncSafe(LogEventLevel.Error, TimeoutUiMessage, false))
            .Permit(Trigger.Executed, State.RollbackOnTimeout);

        // Only Warning is ignored here. Stop, cancel, timeout and fail fall through to Running's
        // permits and leave this state.
        sm.Configure(State.RunningWithWarning)
            .SubstateOf(State.Running)
            .Ignore(Trigger.Warning)
            .Permit(Trigger.Executed, State.FinishedWithWarning);

        // Stop and cancel still fall through to Running's permits, so a failed session that is
        // then stopped rolls back with the stop reason and ends as Stopped.
        sm.Configure(State.RunningWithFail)
            .SubstateOf(State.Running)
            .Ignore(Trigger.Timeout)
            .Ignore(Trigger.Warning)
            .Ignore(Trigger.Fail)
            .Permit(Trigger.Executed, State.RollbackOnFail);

        // Ignores every trigger that could interrupt a rollback, so only a substate's Executed or
        // RollbackFailed moves on. RollbackFailed from any substate ends in
        // FinishedWithFailedRollback.
        sm.Configure(State.Rollback)
            .Ignore(Trigger.CancelByUser)
            .Ignore(Trigger.CancelSilent)
            .Ignore(Trigger.Stop)
            .Ignore(Trigger.StopSilent)
            .Ignore(Trigger.Timeout)
            .Ignore(Trigger.Warning)
            .Ignore(Trigger.Fail)
            .Permit(Trigger.RollbackFailed, State.FinishedWithFailedRollback);

        // Each rollback substate writes its status, then starts the rollback thread with a reason
        // that matches how execution ended, and maps Executed to its own finished state.
        sm.Configure(State.RollbackOnStop)
            .SubstateOf(State.Rollback)
            .OnEntryAsync(() => SetSessionStatus(ScheduleSessionStatus.Stopping))
            .OnEntryAsync(() => StartRollback(ScheduleTaskRollbackReason.RollbackOnStop))
            .Permit(Trigger.Executed, State.FinishedWithStop);

        sm.Configure(State.RollbackOnCancel)
            .SubstateOf(State.Rollback)
            .OnEntryAsync(() => SetSessionStatus(ScheduleSessionStatus.Stopping))
            .OnEntryAsync(() => StartRollback(ScheduleTaskRollbackReason.RollbackOnCancel))
            .Permit(Trigger.Executed, State.FinishedWithCancel);

        sm.Configure(State.RollbackOnTimeout)
            .SubstateOf(State.Rollback)
            .OnEntryAsync(() => SetSessionStatus(ScheduleSessionStatus.Stopping))
            .OnEntryAsync(() => StartRollback(ScheduleTaskRollbackReason.RollbackOnTimeout))
            .Permit(Trigger.Executed, State.FinishedWithTimeout);

        // Writes Failed rather than Stopping. This state is also reached straight from Initial
        // through StartRollbackAsync.
        sm.Configure(State.RollbackOnFail)
            .SubstateOf(State.Rollback)
            .OnEntryAsync(() => SetSessionStatus(ScheduleSessionStatus.Failed))
            .OnEntryAsync(() => StartRollback(ScheduleTaskRollbackReason.RollbackOnFail))
            .Permit(Trigger.Executed, State.FinishedWithFail);

        // Late timer ticks, stops and log-driven Fail or Warning are ignored once the session has
        // finished.
        sm.Configure(State.Finished)
            .Ignore(Trigger.CancelByUser)
            .Ignore(Trigger.CancelSilent)
            .Ignore(Trigger.Stop)
            .Ignore(Trigger.StopSilent)
            .Ignore(Trigger.Timeout)
            .Ignore(Trigger.Warning)
            .Ignore(Trigger.Fail);

        // Cancel, stop and timeout all finish with status Stopped.
        sm.Configure(State.FinishedWithSuccess)
            .OnEntryAsync(() => OnFinished(ScheduleSessionStatus.Success))
            .SubstateOf(State.Finished);

        sm.Configure(State.FinishedWithCancel)
            .OnEntryAsync(() => OnFinished(ScheduleSessionStatus.Stopped))
            .SubstateOf(State.Finished);

        sm.Configure(State.FinishedWithStop)
            .OnEntryAsync(() => OnFinished(ScheduleSessionStatus.Stopped))
            .SubstateOf(State.Finished);

        sm.Configure(State.FinishedWithTimeout)
            .OnEntryAsync(() => OnFinished(ScheduleSessionStatus.Stopped))
            .SubstateOf(State.Finished);

        sm.Configure(State.FinishedWithWarning)
            .OnEntryAsync(() => OnFinished(ScheduleSessionStatus.Warning))
            .SubstateOf(State.Finished);

        sm.Configure(State.FinishedWithFail)
            .OnEntryAsync(() => OnFinished(ScheduleSessionStatus.Failed))
            .SubstateOf(State.Finished);

        // A failed rollback stores Failed with IsCommited false, the only finish that clears the
        // commit flag.
        sm.Configure(State.FinishedWithFailedRollback)
            .OnEntryAsync(() => OnFinished(ScheduleSessionStatus.Failed, false))
            .SubstateOf(State.Finished);

        return sm;
    }

    /// <summary>
    /// Never throws, so a failed write does not abort the transition. A SQL UI exception from the
    /// write is logged and Status still changes. Any other exception, a missing row included, is
    /// logged and leaves Status and OnStatusChanged untouched.
    /// </summary>
    private async Task SetSessionStatus(ScheduleSessionStatus status)
    {
        using var _ = Log.Operation($"Task status: {status}");
        try
        {
            try
            {
                await using var context = new ReporterDbContext(DbPriority.High);
                var dbSession = await context.TaskSessions.FirstOrDefaultAsync(e => e.Id == SessionId) 
                                ?? throw new InvalidOperationException($"Failed to find session with ID \"{SessionId}\"");
                dbSession.Status = status;
                context.TaskSessions.Update(dbSession);
                await context.SaveChangesAsync();
            }
            catch (BaseSqlUiException e)
            {
                Log.FunctionError(e.Message);
            }
            Status = status;
            OnStatusChanged?.Invoke(status);
        }
        catch (Exception e)
        {
            Log.FunctionError(e);
        }
    }

    /// <summary>
    /// Entry action of every finished state. Both timers stop first, then the row update runs under
    /// the progress monitor. If the server is gone it waits until the server answers and tries once
    /// more. Other failures, and a cancel from Dispose, are logged, and Status, the finish waiter
    /// and the events below are still set.
    /// </summary>
    private async Task OnFinished(ScheduleSessionStatus finishStatus, bool setCommitFlag = true)
    {
        using var _ = Log.Operation($"FinishStatus: {finishStatus}");

        try
        {
            _timeoutTimer?.Change(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);
            _progressFromDbTimer?.Change(Timeout.InfiniteTimeSpan, Timeout.InfiniteTimeSpan);

            using (await _writeProgressMonitor.LockAsync())
            {
                try
                {
                    await SetReadFinishedAsync();
                }
                catch (SqlNoServerUiException e)
                {
                    Log.FunctionError(e.Message);

                    if (!await CheckSqlServerConnection())
                    {
                        await WaitSqlServerToArrive();
                    }

                    await SetReadFinishedAsync();
                }
            }
        }
        catch (Exception e)
        {
            Log.FunctionError(e);
        }

        try
        {
            Status = finishStatus;
            _waiterToFinish.Set();
            OnProgressChanged?.Invoke(_progressValue);
            OnStatusChanged?.Invoke(finishStatus);

            // OnTaskFinished runs on the thread pool, so the entry action and the transition do
            // not wait for the handler.
            if (OnTaskFinished is not null)
            {
                Task.Run(() => OnTaskFinished?.Invoke(this)).Forget(Log);
            }
        }
        catch (Exception e)
        {
            Log.FunctionError(e);
        }

        // Setting _progressValue to 100 makes every later SetProgress call return early, so no
        // stray write redoes the final progress. Throws at once once Dispose has cancelled.
        async Task SetReadFinishedAsync()
        {
            _disposeCts.Token.ThrowIfCancellationRequested();
            await using var context = new ReporterDbContext(DbPriority.High);
            var dbSession = await context.TaskSessions.FirstOrDefaultAsync(e => e.Id == SessionId, _disposeCts.Token)
                            ?? throw new InvalidOperationException($"Failed to find session with ID \"{SessionId}\"");
            dbSession.IsCommited = setCommitFlag;
            dbSession.Progress = (byte)(_progressValue = 100);
            dbSession.Status = finishStatus;
            dbSession.EndDate = DateTime.UtcNow;

            context.TaskSessions.Update(dbSession);
            await context.SaveChangesAsync(_disposeCts.Token);
        }
    }

    /// <summary>
    /// Returns as soon as the thread is started, so the Running entry does not wait for the task.
    /// Unwrap lets Forget observe the inner async body rather than only its start.
    /// </summary>
    private async Task StartExecuting()
    {
        Task.Factory.StartNew(async () =>
        {
            using var _ = Log.Operation("Executing", "");

            try
            {
                try
                {
                    Exception? loggingException = null;

                    // A logger that failed to initialise fails the session before Execute runs,
                    // through the Fail path below.
                    if (Log.TryGetLoggingException(out loggingException))
                    {
                        throw new InternalErrorException($"Failed to initiate logging: {loggingException!.Message}", 500, loggingException);
                    }

                    await TaskInstance!.Execute(_progress, _askStopCts.Token);
                }
                catch (Exception e)
                {
                    // Timeouts and cancellations fire Stop, which is ignored if the session is
                    // already stopping, cancelled or timed out. Any other exception fires Fail,
                    // and when the server is gone it waits for the server so the error entry can
                    // be written.
                    switch (e)
                    {
                        case TimeoutException:
                        case TaskCanceledException:
                        case OperationCanceledException:
                            await _sm.FireAsync(Trigger.Stop);
                            Log.Error(e.Message);
                            break;
                        default:
                            await _sm.FireAsync(Trigger.Fail);
                            Log.Error(e);

                            if (e is SqlNoServerUiException)
                            {
                                if (!await CheckSqlServerConnection())
                                {
                                    await WaitSqlServerToArrive();
                                }
                            }

                            // changeState is false because Fail was fired above. The exception's
                            // UI text is used when it has one, otherwise ExceptionUiMessage.
                            await AddSessionLogAsyncSafe(LogEventLevel.Error, e.TryGetTextForUi() ?? ExceptionUiMessage, false);
                            break;
                    }
                }
            }
            finally
            {
                // Runs after success and after any failure. A last DB sync raises log rows not
                // seen yet, then Executed moves to the state chosen by the current substate;
                // RunningWithCancel, for example, leads to RollbackOnCancel. WaiterForExecution is
                // set only after that transition.
                if (_progressFromDbEnabled)
                {
                    await UpdateJobProgressFromDbSafe(this);
                }

                await _sm.FireAsync(Trigger.Executed);
                _waiterForExecution.Set();
            }
        }, TaskCreationOptions.LongRunning).Unwrap().Forget(Log);
    }

    /// <summary>
    /// Returns false only when the query throws SqlNoServerUiException. Other exceptions,
    /// cancellation from Dispose among them, reach the caller.
    /// </summary>
    private async Task<bool> CheckSqlServerConnection()
    {
         try
         {
             await using var context = new ReporterDbContext(DbPriority.High);
             await context.TaskSessions.FirstOrDefaultAsync(s => s.Id == SessionId, _disposeCts.Token);
             return true;
         }
         catch (SqlNoServerUiException)
         {
             return false;
         }
    }

    /// <summary>
    /// Polls every 10 seconds. It ends only when the server answers, or with a cancellation
    /// exception once Dispose cancels.
    /// </summary>
    private async Task WaitSqlServerToArrive()
    {
        using var _ = Log.Operation();

        while (true)
        {
             _disposeCts.Token.ThrowIfCancellationRequested();
             if (await CheckSqlServerConnection())
             {
                 break;
             }

             await Task.Delay(TimeSpan.FromSeconds(10), _disposeCts.Token);
        }
    }

    /// <summary>
    /// Like StartExecuting, returns once the thread is started. Each attempt first waits for the
    /// database, and only SQL UI exceptions are retried, after
    /// ReporterSettings.MaxSqlRetryOnFailureDelay, with no limit on attempts. Any other exception,
    /// or a Dispose cancel, goes to the outer catch and fires RollbackFailed.
    /// </summary>
    private async Task StartRollback(ScheduleTaskRollbackReason rollbackReason)
    {
        Log.Info("StartRollback");

        Task.Factory.StartNew(async () =>
        {
            using var _ = Log.Operation("Rollback", $"Reason: {rollbackReason}");
            var retry = 1;

            try
            {
                while (true)
                {
                    _disposeCts.Token.ThrowIfCancellationRequested();

                    if (!await CheckSqlServerConnection())
                    {
                        await WaitSqlServerToArrive();
                    }

                    try
                    {
                        // The fresh Progress<int> has no handler, so rollback progress is not
                        // passed on to the session's progress.
                        await TaskInstance!.Rollback(new Progress<int>(), rollbackReason, _disposeCts.Token);
                        OnRollbackFinished?.Invoke(this, _disposeCts.Token);
                        break;
                    }
                    catch (BaseSqlUiException e)
                    {
                        // Once Dispose has cancelled, the SQL error is rethrown so the outer catch
                        // ends the rollback as failed instead of waiting to retry.
                        if (_disposeCts.Token.IsCancellationRequested)
                        {
                            throw;
                        }

                        // retry only numbers the attempts for this log line; it starts at 1 and
                        // grows after each failed try.
                        Log.Error("Retry rollback due to SQL error: {ErrorMessage} Retry:{RetryCount}", e.Message, retry);
                        await AddSessionLogAsyncSafe(LogEventLevel.Warning, e.Message, false);
                        OnRollbackRepeatedAfterFail?.Invoke(this, e.Message, _disposeCts.Token);
                        
                        await Task.Delay(ReporterSettings.MaxSqlRetryOnFailureDelay.ToTimeSpan(), _disposeCts.Token);
                    }

                    retry++;
                }

                // After a successful rollback, one more DB sync runs before Executed moves to the
                // current substate's finished state.
                if (_progressFromDbEnabled)
                {
                    await UpdateJobProgressFromDbSafe(this);
                }

                await _sm.FireAsync(Trigger.Executed);
            }
            catch (Exception e)
            {
                // Cancellation-like exceptions log only their message and others log in full. Both
                // then add an error entry without firing Fail, which the Rollback states ignore
                // anyway, and fire RollbackFailed.
                switch (e)
                {
                    case TimeoutException:
                    case TaskCanceledException:
                    case OperationCanceledException:
                        Log.Error(e.Message);
                        break;
                    default:
                        Log.Error(e);
                        break;
                }

                await AddSessionLogAsyncSafe(LogEventLevel.Error, e.TryGetTextForUi() ?? RollbackExceptionUiMessage, false);
                
                if (_progressFromDbEnabled)
                {
                    await UpdateJobProgressFromDbSafe(this);
                }

                await _sm.FireAsync(Trigger.RollbackFailed);
            }
        }, TaskCreationOptions.LongRunning).Unwrap().Forget(Log);
    }

    /// <summary>
    /// Fires once on a thread-pool thread and blocks it until the entry and the trigger are
    /// processed. Timeout moves Running or RunningWithWarning to RunningWithTimeout and is ignored
    /// elsewhere except Initial, where FireAsync throws and the catch logs it.
    /// </summary>
    private static void OnTimeoutTimer(object? state)
    {
        var self = (SchedulerSession)state!;
        try
        {
            self.AddSessionLogAsyncSafe(LogEventLevel.Error, "Job failed due to timeout", false).GetAwaiter().GetResult();
            self._sm.FireAsync(Trigger.Timeout).GetAwaiter().GetResult();
        }
        catch (Exception e)
        {
            self.Log.FunctionError(e);
        }
    }

    /// <summary>
    /// Puts the task name in front of the message. Any failure of the write, such as a dispose
    /// cancel or a lost server, is logged instead of thrown.
    /// </summary>
    private async Task AddSessionLogAsyncSafe(LogEventLevel level, string message, bool changeState = true, ReporterDbContext? context = null)
    {
        try
        {
            await AddSessionLogAsync(level, TaskName + ": " + message, changeState, context);
        }
        catch (Exception e)
        {
            Log.FunctionError(e.Message);
        }
    }

    /// <summary>
    /// Fatal and Error map to [Error], Warning to [Warning], and every other level to [Info]. With
    /// changeState, the trigger fires before the row is saved, so the state can change even when
    /// the save then fails.
    /// </summary>
    public async Task AddSessionLogAsync(LogEventLevel level, string message, bool changeState = true, ReporterDbContext? context = null)
    {
        var levelText = level switch
        {
            LogEventLevel.Fatal => LevelTextError,
            LogEventLevel.Error => LevelTextError,
            LogEventLevel.Warning => LevelTextWarning,
            _ => LevelTextInfo
        };

        Log.Write(level, "Session log: {level}: {message}", levelText, message);

        if (changeState)
        {
            if (level is LogEventLevel.Error or LogEventLevel.Fatal)
            {
                await _sm.FireAsync(Trigger.Fail);
            }
            else if (level == LogEventLevel.Warning)
            {
                await _sm.FireAsync(Trigger.Warning);
            }
        }

        // Details begins with the prefix, as in "[Warning]: disk almost full", which
        // UpdateJobProgressFromDbSafe matches later.
        var logEntry = new TaskSessionLog
        {
            SessionId = SessionId,
            LogDateTime = DateTime.UtcNow,
            Details = levelText + ": " + message
        };

        // With a caller's context the using variable is null, so that context is not disposed here
        // and SaveChanges also saves anything else pending in it. Otherwise a new context is
        // assigned to context and disposed at the end.
        await using var _ = context is not null ? null : context = new ReporterDbContext(DbPriority.High);
        await context.TaskSessionLogs.AddAsync(logEntry, _disposeCts.Token);
        await context.SaveChangesAsync(_disposeCts.Token);
        // The id is recorded so the DB sync in UpdateJobProgressFromDbSafe does not raise the same
        // entry again or fire Warning or Fail a second time. A sync that ran between the save and
        // this line has raised the entry already, so it is not raised again here.
        lock (_logEventsIdHash)
        {
            if (!_logEventsIdHash.Add(logEntry.Id))
            {
                return;
            }
        }

        OnAddSessionLog?.Invoke(logEntry.Details);
    }

    /// <summary>
    /// Clamps the value to 0..100 and accepts only a rise: with 40 stored, 30 is dropped and 150
    /// becomes 100. If another thread changed the value after it was read, the compare-exchange
    /// drops this one instead of retrying. The DB write is skipped while the monitor is held, and
    /// the skipped value reaches the database only with a later write.
    /// </summary>
    private void SetProgress(int newProgress)
    {
        if (newProgress > 100)
        {
            newProgress = 100;
        }

        if (newProgress < 0)
        {
            newProgress = 0;
        }

        var progressValue = _progressValue;

        if (progressValue >= newProgress || Interlocked.CompareExchange(ref _progressValue, newProgress, progressValue) != progressValue)
        {
            return;
        }

        if (!_writeProgressMonitor.IsLocked)
        {
            Task.Run(async () =>
            {
                // Rechecked because another write may have taken the monitor since the outer
                // check. The row is re-read and only ever raised, OnProgressChanged fires only
                // after a save, and lost-server and auth errors are not logged.
                if (_writeProgressMonitor.IsLocked)
                {
                    return;
                }

                using var _ = await _writeProgressMonitor.LockAsync();
                
                try
                {
                    await using var context = new ReporterDbContext(DbPriority.High);
                    var dbSession = await context.TaskSessions.FirstOrDefaultAsync(s => s.Id == SessionId, _disposeCts.Token);

                    if (dbSession is not null && dbSession.Progress < _progressValue)
                    {
                        dbSession.Progress = (byte)_progressValue;
                        context.TaskSessions.Update(dbSession);
                        await context.SaveChangesAsync(_disposeCts.Token);
                        OnProgressChanged?.Invoke(_progressValue);
                    }
                }
                catch (Exception e)
                {
                    if (e is not (SqlNoServerUiException or SqlAuthUiException))
                    {
                        Log.FunctionError(e.Message);
                    }
                }
            }).Forget(Log);
        }
    }

    /// <summary>
    /// Lists the current state and its superstates in enum order, with the current one in angle
    /// brackets; in RunningWithCancel it gives "Running, &lt;RunningWithCancel&gt;,
    /// RunningWithStop".
    /// </summary>
    private string GetStateMachineStates() => string.Join(", ", Enum.GetValues(typeof(State)).Cast<State>().Where(_sm.IsInState).Select(s => s == _sm.State ? $"<{s}>" : s.ToString()));

    /// <summary>
    /// Runs once. Cancelling both tokens ends Execute, waits for the SQL server and rollback
    /// retries, and taking then releasing the monitor waits for a progress write in flight. Events
    /// are cleared, so finish events raised after this reach no handler. The call then blocks until
    /// a finished state is entered. For example, a rollback started after the cancel throws at its
    /// first token check and reaches FinishedWithFailedRollback, whose cancelled write is only
    /// logged, so the waiter is still set.
    /// </summary>
    public void Dispose()
    {
        using var _ = Log.Operation("Dispose session", "");

        if (Interlocked.CompareExchange(ref _disposed, 1, 0) != 0)
        {
            return;
        }

        _disposeCts.Cancel();
        _askStopCts.Cancel();
        _writeProgressMonitor.LockAsync().Result.Dispose();

        OnTaskFinished = null;
        OnAddSessionLog = null;
        OnProgressChanged = null;
        OnStatusChanged = null;

        _waiterToFinish.WaitAsync().Wait();
        _timeoutTimer?.Dispose();
        _progressFromDbTimer?.Dispose();
        _disposeCts.Dispose();
        _timeoutTimer = null;
        _progressFromDbTimer = null;

        // Exceptions from the task instance's Dispose are suppressed; the logger is disposed last,
        // after the steps above that log.
        if (TaskInstance is IDisposable disposableInstance)
        {
            Log.SuppressException(disposableInstance.Dispose);
        }

        if (Log is IDisposable disposableLog)
        {
            disposableLog.Dispose();
        }
    }

    /// <summary>
    /// Static so the timer can pass the session as its state. The compare-exchange turns a call
    /// that overlaps a running one into a no-op, and finally clears the flag. Lost-server and auth
    /// errors are not logged; other errors are.
    /// </summary>
    private static async Task UpdateJobProgressFromDbSafe(SchedulerSession obj)
    {
        if (Interlocked.CompareExchange(ref obj._updatingJobProgressFromDb, 1, 0) != 0)
        {
            return;
        }

        try
        {
            await using var session = new ReporterDbContext(DbPriority.Low);
            // A missing row gives 0, which SetProgress ignores because progress never falls.
            var progressValue = await session.TaskSessions
                .Where(s => s.Id == obj.SessionId)
                .Select(s => s.Progress)
                .FirstOrDefaultAsync();

            obj.SetProgress(progressValue);

            // The ids are copied under the lock so the query never reads the set while another
            // thread adds to it; the array is sent to the database as a list of ids to exclude,
            // and rows come back in id order.
            int[] seenIds;
            lock (obj._logEventsIdHash)
            {
                seenIds = obj._logEventsIdHash.ToArray();
            }

            var logs = await session.TaskSessionLogs
                .Where(s => s.SessionId == obj.SessionId && !seenIds.Contains(s.Id))
                .OrderBy(s => s.Id)
                .ToListAsync();

            // HashSet.Add returns false for ids already seen, so each log entry fires its trigger
            // and event at most once, even when several loops run. The set is shared with
            // AddSessionLogAsync on the task's thread, so it is only used under its lock.
            foreach (var log in logs.Where(log => { lock (obj._logEventsIdHash) return obj._logEventsIdHash.Add(log.Id); }))
            {
                // Each newly seen row drives the state by its prefix: [Error] fires Fail,
                // [Warning] fires Warning, and any other row only raises OnAddSessionLog.
                if (log.Details.StartsWith(LevelTextError, StringComparison.InvariantCultureIgnoreCase))
                {
                    await obj._sm.FireAsync(Trigger.Fail);
                }
                else if (log.Details.StartsWith(LevelTextWarning, StringComparison.InvariantCultureIgnoreCase))
                {
                    await obj._sm.FireAsync(Trigger.Warning);
                }

                obj.OnAddSessionLog?.Invoke(log.Details);
            }
        }
        catch (Exception e)
        {
            if (e is not (SqlNoServerUiException or SqlAuthUiException))
            {
                obj.Log.FunctionError(e);
            }
        }
        finally
        {
            obj._updatingJobProgressFromDb = 0;
        }
    }
}
