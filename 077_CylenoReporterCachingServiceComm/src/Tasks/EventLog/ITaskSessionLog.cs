using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

/// <summary>
/// Log of one run of a task; jobs created here carry this session's id as TaskSessionId.
/// </summary>
public interface ITaskSessionLog : IFinished, IDisposable
{
    /// <summary>
    /// Represents id of the task session.
    /// </summary>
    Guid TaskSessionId { get; }

    /// <summary>
    /// Represents id of the parent task.
    /// </summary>
    Guid TaskId { get; }

    /// <summary>
    /// Represents time when the task session started.
    /// </summary>
    DateTime StartTime { get; }

    /// <summary>
    /// Represents time when the task session finished.
    /// </summary>
    DateTime? EndTime { get; }

    /// <summary>
    /// Represents result of the task session execution.
    /// </summary>
    ExecutionResult Result { get; }

    /// <summary>
    /// Call this method to create
    /// </summary>
    Task<IJobLog> CreateJobAsync(string jobName, CancellationToken cancellationToken);
}
