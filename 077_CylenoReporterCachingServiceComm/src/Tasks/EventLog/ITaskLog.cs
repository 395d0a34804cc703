using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

/// <summary>
/// Log of a task definition; each run gets its own task session.
/// </summary>
public interface ITaskLog : IFinished, IDisposable
{
    /// <summary>
    /// Redeclared with new, so it hides the Finished event inherited from IFinished, and the two
    /// may be subscribed separately.
    /// </summary>
    new event AsyncEventHandler<FinishEventArgs> Finished;

    /// <summary>
    /// Represents id of the task.
    /// </summary>
    Guid TaskId { get; }

    /// <summary>
    /// Represents a name of the task.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// Represents a description of the task.
    /// </summary>
    string Description { get; }

    /// <summary>
    /// Represents a type of the task.
    /// </summary>
    TaskType Type { get; }

    /// <summary>
    /// Represents a time when the task was created.
    /// </summary>
    DateTime CreationTime { get; }

    /// <summary>
    /// Represents a time when the task started or null if task hasn't started yet.
    /// </summary>
    DateTime? StartTime { get; }

    /// <summary>
    /// Represents a time when task finished or null if task hasn't finished yet.
    /// </summary>
    DateTime? EndTime { get; }

    /// <summary>
    /// Represents a status of the task execution.
    /// </summary>
    ExecutionStatus Status { get; }

    /// <summary>
    /// Represents a result of the task execution.
    /// </summary>
    ExecutionResult Result { get; }

    /// <summary>
    /// Call this method to get initialized task session to log event information.
    /// </summary>
    Task<ITaskSessionLog> StartTaskSessionAsync(CancellationToken cancellationToken);
}
