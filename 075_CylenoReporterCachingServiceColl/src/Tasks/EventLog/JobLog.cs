/*
 * Tracks one job and its sessions, saving the job's state after each change. Each started session
 * gets the job id and the shared counter, is kept in a dictionary and is watched through its
 * Finished event. Once every session has a result, the job takes the last finisher's end time and
 * derives an overall result. It then saves itself and raises its own Finished event.
 */
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.EventLog;

public class JobLog : BaseLog<JobState>, IJobLog
{
    /// <summary>
    /// Handed on unchanged to every session, so all sessions of this job draw event order numbers
    /// from one counter.
    /// </summary>
    private readonly ThreadSafeCounter _counter;
    private readonly Dictionary<Guid, IJobSessionLog> _jobSessions;
    private readonly SemaphoreSlim _semaphore;

    public Guid JobId => State.JobId;
    public Guid TaskSessionId => State.TaskSessionId;
    public string JobName => State.JobName;
    public DateTime CreationTime => State.CreationTime;
    public DateTime? StartTime => State.StartTime;
    public DateTime? EndTime => State.EndTime;
    public ExecutionStatus Status => State.Status;
    public ExecutionResult Result => State.Result;

    private JobLog(IRepositoryFactory repositoryFactory, JobState initialState, ThreadSafeCounter counter) : base(initialState, repositoryFactory)
    {
        _counter = counter;

        _jobSessions = new Dictionary<Guid, IJobSessionLog>();
        // One permit: session-finished handlers run one at a time, so the all-done check and the
        // final save happen once.
        _semaphore = new SemaphoreSlim(maxCount: 1, initialCount: 1);
    }

    public static async Task<IJobLog> CreateAsync(
        IRepositoryFactory repositoryFactory,
        string jobName,
        Guid taskSessionId,
        ThreadSafeCounter counter,
        CancellationToken cancellationToken)
    {
        var initialState = new JobState
        {
            JobId = Guid.NewGuid(),
            TaskSessionId = taskSessionId,
            JobName = jobName,
            CreationTime = DateTime.UtcNow,
            StartTime = null,
            EndTime = null,
            Status = ExecutionStatus.Pending,
            Result = ExecutionResult.None,
        };
        var jobLog = new JobLog(repositoryFactory, initialState, counter);

        // The Pending state is written before the caller gets the log, so the job is stored even
        // if no session ever starts.
        await jobLog.InternalSaveCurrentStateAsync(cancellationToken);

        return jobLog;
    }

    public async Task<IJobSessionLog> StartJobSessionAsync(CancellationToken cancellationToken)
    {
        IJobSessionLog jobSession = await JobSessionLog.CreateAsync(RepositoryFactory, State.JobId, _counter, cancellationToken);
        jobSession.Finished += OnJobSessionFinished;
        _jobSessions.Add(jobSession.JobSessionId, jobSession);

        // Only the first session sets the job start time; later sessions leave it as it is.
        State.StartTime ??= jobSession.StartTime;
        State.Status = ExecutionStatus.Running;

        await InternalSaveCurrentStateAsync(cancellationToken);

        return jobSession;
    }

    private async Task OnJobSessionFinished(object sender, FinishEventArgs args, CancellationToken cancellationToken)
    {
        await _semaphore.WaitAsync(cancellationToken);

        try
        {
            // A session counts as done once its Result is no longer None. Example: with two
            // sessions, the first finishing leaves the other at None, so nothing happens; the
            // second passes the check. The Finished guard keeps a repeated event from finishing
            // the job twice.
            if (State.Status != ExecutionStatus.Finished
                && _jobSessions.Values.All(jobSession => jobSession.Result != ExecutionResult.None))
            {
                State.EndTime = args.EndTime;
                State.Status = ExecutionStatus.Finished;
                State.Result = CalculateResult();

                await InternalSaveCurrentStateAsync(cancellationToken);

                await InternalFinishAsync(State.JobId, State.EndTime.Value, cancellationToken);
            }
        }
        finally
        {
            _semaphore.Release();
        }
    }

    /// <summary>
    /// Checks run in order, so earlier rules win. Example: results {Success, Canceled} are not all
    /// Success, have no Failed or Warning, and are not all Canceled, but contain Canceled, giving
    /// Warning. An empty dictionary yields Success, since All is true over no elements.
    /// </summary>
    private ExecutionResult CalculateResult()
    {
        if (_jobSessions.Values.All(session => session.Result == ExecutionResult.Success))
            return ExecutionResult.Success;
        if (_jobSessions.Values.Any(session => session.Result == ExecutionResult.Failed))
            return ExecutionResult.Failed;
        if (_jobSessions.Values.Any(session => session.Result == ExecutionResult.Warning))
            return ExecutionResult.Warning;
        if (_jobSessions.Values.All(session => session.Result == ExecutionResult.Canceled))
            return ExecutionResult.Canceled;
        if (_jobSessions.Values.Any(session => session.Result == ExecutionResult.Canceled))
            return ExecutionResult.Warning;
        return ExecutionResult.None;
    }

    public void Dispose()
    {
        foreach (var jobSession in _jobSessions.Values)
        {
            jobSession.Finished -= OnJobSessionFinished;
        }

        _semaphore.Dispose();
    }
}
