using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

/// <summary>
/// Log of one run of a job; events go here and FinishSessionAsync sets its result.
/// </summary>
public interface IJobSessionLog : IFinished, IDisposable
{
    /// <summary>
    /// Represents id of job session
    /// </summary>
    Guid JobSessionId { get; }

    /// <summary>
    /// Represents id of the parent job.
    /// </summary>
    Guid JobId { get; }

    /// <summary>
    /// Represents time when the job started executing.
    /// </summary>
    DateTime StartTime { get; }

    /// <summary>
    /// Represents time when the job completed execution.
    /// </summary>
    DateTime? EndTime { get; }

    /// <summary>
    /// Represents result of the job execution.
    /// </summary>
    ExecutionResult Result { get; }

    /// <summary>
    /// Call this method to log event with information severity.
    /// </summary>
    Task LogInfoAsync(string message, CancellationToken cancellationToken);

    /// <summary>
    /// Call this method to log event with warning severity.
    /// </summary>
    Task LogWarningAsync(string message, CancellationToken cancellationToken);

    /// <summary>
    /// Call this method to log event with error severity.
    /// </summary>
    Task LogError(string message, CancellationToken cancellationToken);

    /// <summary>
    /// Call this method to finish the job session.
    /// </summary>
    Task FinishSessionAsync(ExecutionResult result, CancellationToken cancellationToken);
} 
