/*
 * Defines the handle for one run of a task. It exposes the run's status, progress, start time and
 * logs, and raises events as these change. Callers can stop it, cancel it or mark it warned or
 * failed, and can await WaiterForExecution or WaiterForFinish through read-only async states.
 * Because it is IDisposable, whoever holds it must dispose it.
 */
using Serilog.Events;
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Entities;
using Cyleno.Reporter.Shared.AsyncExtensions;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Scheduler;

/// <summary>
/// Методы быстрого доступа сессии задачи к управлению состоянием задачи
/// </summary>
public interface IScheduleTaskSession : IDisposable
{
    int TaskId { get; }
    string TaskName { get; }
    int SessionId { get; }

    event Action<string> OnAddSessionLog;
    event Action<int> OnProgressChanged;
    event Action<ScheduleSessionStatus> OnStatusChanged;
    /// <summary>
    /// Both rollback events pass the session and a CancellationToken, and the repeated-after-fail
    /// event also passes a string.
    /// </summary>
    event Action<IScheduleTaskSession, string, CancellationToken> OnRollbackRepeatedAfterFail;
    event Action<IScheduleTaskSession, CancellationToken> OnRollbackFinished;

    void SetTaskTimeout(TimeSpan? timeout = null);
    void SyncProgressFromDb(TimeSpan? period = null);

    Task AskStopAsync(bool hideMessage = false);
    Task AskCancelByUserAsync(bool hideMessage = false);
    Task SetWarnStateAsync();
    Task SetFailStateAsync();

    IReadonlyAsyncState WaiterForFinish { get; }
    IReadonlyAsyncState WaiterForExecution { get; }

    int ProgressValue { get; }
    ScheduleSessionStatus Status { get; }
    bool ManualRun { get; }
    bool Canceled { get; }
    DateTime StartTime { get; }

    object Parameters { get; set; }
    public IScheduleTaskInstance TaskInstance { get; }

    Task AddSessionLogInfoAsync(string message);
    Task AddSessionLogWarnAsync(string message);
    Task AddSessionLogErrorAsync(string message);
    /// <summary>
    /// Unlike the three shortcuts above, this takes the level directly, a changeState flag that
    /// defaults to true, and an optional ReporterDbContext that defaults to null.
    /// </summary>
    Task AddSessionLogAsync(LogEventLevel level, string message, bool changeState = true, ReporterDbContext context = null);
}
