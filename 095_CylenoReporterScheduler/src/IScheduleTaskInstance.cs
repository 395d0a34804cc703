using System;
using System.Threading;
using System.Threading.Tasks;


namespace Cyleno.Reporter.Scheduler;

/// <summary>
/// Задание каждой категории, имеющее параметры быстрого доступа к управлению задачами 
/// </summary>
public interface IScheduleTaskInstance
{
    /// <summary>
    /// Reports progress through IProgress and must observe the cancellation token.
    /// </summary>
    Task Execute(IProgress<int> progress, CancellationToken cancel);
    Task Rollback(IProgress<int> progress, ScheduleTaskRollbackReason rollbackReason, CancellationToken cancel);
}

/// <summary>
/// Tells Rollback why it is undoing work: failure, stop, user cancel or timeout.
/// </summary>
public enum ScheduleTaskRollbackReason
{
    RollbackOnFail = 0,
    RollbackOnStop = 1,
    RollbackOnCancel = 2,
    RollbackOnTimeout = 3
}
