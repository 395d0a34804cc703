/*
 * Records one run of a job: its start, its log messages and its final result. Creation saves an
 * initial state with a new session id and a None result. Each message is written as a separate
 * event entry numbered by the shared counter. FinishSessionAsync sets the end time and result,
 * saves, and raises Finished so the owning job can re-check its sessions.
 */
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.EventLog;

public class JobSessionLog : BaseLog<JobSessionState>, IJobSessionLog
{
    private readonly ThreadSafeCounter _counter;

    public Guid JobSessionId => State.JobSessionId;
    public Guid JobId => State.JobId;
    public DateTime StartTime => State.StartTime;
    public DateTime? EndTime => State.EndTime;
    public ExecutionResult Result => State.Result;
    
    private JobSessionLog(IRepositoryFactory repositoryFactory, JobSessionState initialState, ThreadSafeCounter counter) : base(initialState, repositoryFactory)
    {
        _counter = counter;
    }

    public static async Task<IJobSessionLog> CreateAsync(IRepositoryFactory repositoryFactory, Guid jobId, ThreadSafeCounter counter, CancellationToken cancellationToken)
    {
        var initialState = new JobSessionState
        {
            JobSessionId = Guid.NewGuid(),
            JobId = jobId,
            StartTime = DateTime.UtcNow,
            EndTime = null,
            Result = ExecutionResult.None,
        };
        var jobSessionEventLog = new JobSessionLog(repositoryFactory, initialState, counter);

        await jobSessionEventLog.InternalSaveCurrentStateAsync(cancellationToken);

        return jobSessionEventLog;
    }

    public async Task LogInfoAsync(string message, CancellationToken cancellationToken)
    {
        await InternalLogAsync(message, EventSeverity.Information, cancellationToken);
    }

    public async Task LogWarningAsync(string message, CancellationToken cancellationToken)
    {
        await InternalLogAsync(message, EventSeverity.Warning, cancellationToken);
    }

    public async Task LogError(string message, CancellationToken cancellationToken)
    {
        await InternalLogAsync(message, EventSeverity.Error, cancellationToken);
    }

    /// <summary>
    /// Each call opens and disposes its own repository and writes one event tagged with this
    /// session's id. The Order value comes from the counter shared across the job, not from a
    /// per-session sequence.
    /// </summary>
    private async Task InternalLogAsync(string message, EventSeverity severity, CancellationToken cancellationToken)
    {
        var jobSessionEvent = new JobSessionEvent
        {
            EventId = Guid.NewGuid(),
            JobSessionId = State.JobSessionId,
            Order = _counter.Next(),
            Details = message,
            LogTime = DateTime.UtcNow,
            Severity = severity,
        };

        using var repository = RepositoryFactory.CreateEventLogRepository();
        await repository.Value.WriteLogStateAsync(jobSessionEvent, cancellationToken);
    }

    public async Task FinishSessionAsync(ExecutionResult result, CancellationToken cancellationToken)
    {
        // Setting Result to anything other than None is what marks this session as done for the
        // owning job's completion check.
        State.EndTime = DateTime.UtcNow;
        State.Result = result;

        // Saving before raising Finished means the final session state is persisted before any
        // subscriber reacts to it.
        await InternalSaveCurrentStateAsync(cancellationToken);

        await InternalFinishAsync(State.JobSessionId, State.EndTime.Value, cancellationToken);
    }

    public void Dispose()
    {
    }
}
