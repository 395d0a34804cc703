using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.DTO;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;
using Cyleno.Reporter.SortAndFind.Abstractions;
using Cyleno.Reporter.SortAndFind.Abstractions.Page;

namespace Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;

/// <summary>
/// Provides operations for managing event log of task, job and job session execution.
/// </summary>
public interface IEventLogRepository
{
    /// <summary>
    /// Persists a task, job or session state snapshot; paged readers below narrow by parent session
    /// ids.
    /// </summary>
    Task WriteLogStateAsync(ILogState logState, CancellationToken cancellationToken);
    Task<IPage<TaskSessionDTO>> GetTaskSessionsAsync(SortAndFindQuery query, CancellationToken cancellationToken);
    /// <summary>
    /// Job sessions are read per task session, and details per job session within it, so both
    /// parent ids must match.
    /// </summary>
    Task<IPage<JobSessionDTO>> GetJobSessionAsync(Guid taskSessionId, SortAndFindQuery query, CancellationToken cancellationToken);
    Task<IPage<JobSessionDetailsDTO>> GetJobSessionDetailsAsync(Guid taskSessionId, Guid jobSessionId, SortAndFindQuery query, CancellationToken cancellationToken);

    /// <summary>
    ///     If the collector process was stopped, we should mark all "Pending", "Running" jobs as "Canceled"
    ///     Because otherwise, there could be a situation when a job has been canceled but stayed in the running state forever.
    ///     
    ///     This could happen only if the collector process was stopped,
    ///     because for both cases (job completes its work / crashes / token requested) executor finishes job state, and writes result as "Canceled"
    /// </summary>
    Task CancelUnfinishedJobs(string message, CancellationToken cancellationToken);
}
