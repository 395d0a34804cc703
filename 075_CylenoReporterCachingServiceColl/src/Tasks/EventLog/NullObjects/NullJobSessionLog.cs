/*
 * A job session log that does nothing, for code paths that expect an IJobSessionLog but have
 * nothing to record. Every logging and finishing call returns an already completed task and writes
 * nothing.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.EventLog.NullObjects;

public class NullJobSessionLog : IJobSessionLog
{
    /// <summary>
    /// No member raises Finished, so handlers attached to this event never run.
    /// </summary>
    public event AsyncEventHandler<FinishEventArgs>? Finished;
    /// <summary>
    /// None of these properties is ever set, so each keeps its type's default value.
    /// </summary>
    public Guid JobSessionId { get; }
    public Guid JobId { get; }
    public DateTime StartTime { get; }
    public DateTime? EndTime { get; }
    public ExecutionResult Result { get; }

    public Task LogInfoAsync(string message, CancellationToken cancellationToken) 
        => Task.CompletedTask;

    public Task LogWarningAsync(string message, CancellationToken cancellationToken) 
        => Task.CompletedTask;

    public Task LogError(string message, CancellationToken cancellationToken) 
        => Task.CompletedTask;

    public Task FinishSessionAsync(ExecutionResult result, CancellationToken cancellationToken) 
        => Task.CompletedTask;

    public void Dispose()
    {
    }
}
