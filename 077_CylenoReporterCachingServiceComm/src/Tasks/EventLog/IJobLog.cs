using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;

namespace Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;

/// <summary>
/// Log of one job inside a task session; a job can be run through several job sessions.
/// </summary>
public interface IJobLog : IFinished, IDisposable
{
    /// <summary>
    /// Represents id of the job.
    /// </summary>
    Guid JobId { get; }

    /// <summary>
    /// Represents id of the parent task session.
    /// </summary>
    Guid TaskSessionId { get; }

    /// <summary>
    /// Represents a name or description of the job.
    /// </summary>
    string JobName { get; }
    
    /// <summary>
    /// Represents a time when the job was created.
    /// </summary>
    DateTime CreationTime { get; }
    
    /// <summary>
    /// Represents a time when the job was started or null if the job hasn't been started yet.
    /// </summary>
    DateTime? StartTime { get; }
    
    /// <summary>
    /// Represents a time when the job was finished or null if the job hasn't been finished yet.
    /// </summary>
    DateTime? EndTime { get; }

    /// <summary>
    /// Represents a status of the job.
    /// </summary>
    ExecutionStatus Status { get; }

    /// <summary>
    /// Represents a result of the job.
    /// </summary>
    ExecutionResult Result { get; }

    /// <summary>
    /// Call this method to get initialized job session to log event information.
    /// </summary>
    Task<IJobSessionLog> StartJobSessionAsync(CancellationToken cancellationToken);
}
