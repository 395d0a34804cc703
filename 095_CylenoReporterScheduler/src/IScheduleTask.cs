/*
 * Describes a scheduled task to the scheduler: its id, name, type, trigger, next run time and the
 * session now executing. Starting it returns an IScheduleTaskSession, and OnTaskFinished passes
 * the task itself to handlers.
 */
using System;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Scheduler;

public interface IScheduleTask
{
    int TaskId { get; }
    string TaskName { get; }
    TaskType TaskType { get; }
    IScheduleTrigger ScheduleTrigger { get; }

    DateTimeOffset? NextRun { get; }
    DateTime? ModificationDate { get; }

    IScheduleTaskSession ExecutingSession { get; }

    event Action<IScheduleTask> OnTaskFinished;

    /// <summary>
    /// All three arguments are optional, and parameters is an untyped object, matching the settable
    /// Parameters property on IScheduleTaskSession.
    /// </summary>
    Task<IScheduleTaskSession> StartTask(IScheduleTaskSession parent = null, bool manualStart = false, object parameters = null);

    Task CreateFakeSessionTask(ScheduleSessionStatus status, string logMessage);

    Task StartOrRestartTask(object parameters = null);
    Task<DateTimeOffset?> FindLastScheduledTime();
    Task<string> FindSessionErrorMessage(int sessionId, System.Threading.CancellationToken cancel);
    Task<DateTimeOffset?> GetNextRunTime();
}
