/*
 * Records one session of a task and the jobs created in it, and decides when the session has
 * ended. CreateAsync saves a new state tied to the task id. CreateJobAsync creates a job that
 * shares this session's counter, subscribes to its Finished event and reopens the session. Each
 * job end runs under a semaphore and checks whether every job has a result and the session has no
 * end time yet. If so, it sets the end time and the combined result, saves, and finishes through
 * the base class. A lock guards the job dictionary because job creation and job-end handlers can
 * run at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.EventLog;


public sealed class TaskSessionLog : BaseLog<TaskSessionState>, ITaskSessionLog
{
    public Guid TaskSessionId => State.TaskSessionId;
    public Guid TaskId => State.TaskId;
    public DateTime StartTime => State.StartTime;
    public DateTime? EndTime => State.EndTime;
    public ExecutionResult Result => State.Result;
    
    private readonly Dictionary<Guid, IJobLog> _jobs = new();
    /// <summary>
    /// One counter is shared by every job of this session and passed into each JobLog.
    /// </summary>
    private readonly ThreadSafeCounter _counter = new();
    private readonly SemaphoreSlim _semaphore = new(1, 1);
    
    private TaskSessionLog(IRepositoryFactory repositoryFactory, TaskSessionState initialState) : base(initialState, repositoryFactory)
    {
    }
    
    public static async Task<ITaskSessionLog> CreateAsync(IRepositoryFactory repositoryFactory, 
        Guid taskId, CancellationToken cancellationToken)
    {
        var state = new TaskSessionState
        {
            TaskSessionId = Guid.NewGuid(),
            TaskId = taskId,
            StartTime = DateTime.UtcNow,
            EndTime = null,
            Result = ExecutionResult.None,
        };
        
        var taskSessionLog = new TaskSessionLog(repositoryFactory, state);
        
        await taskSessionLog.InternalSaveCurrentStateAsync(cancellationToken);
        
        return taskSessionLog;
    }
    
    public async Task<IJobLog> CreateJobAsync(string jobName, CancellationToken cancellationToken)
    {
        var job = await JobLog.CreateAsync(RepositoryFactory, jobName, State.TaskSessionId, _counter, 
            cancellationToken);
        
        // The job is subscribed before it is registered, so an early end could see a dictionary
        // that does not hold it yet.
        job.Finished += OnJobFinished;

        lock (_jobs)
        {
            _jobs.Add(job.JobId, job);
            // A job added after the session finished opens it again, so its end finishes the
            // session anew.
            State.EndTime = null;
        }
        
        return job;
    }

    private async Task OnJobFinished(object sender, FinishEventArgs args, CancellationToken cancellationToken)
    {
        await _semaphore.WaitAsync(cancellationToken);

        try
        {
            bool finished;

            lock (_jobs)
            {
                // Takes the check under the lock so that a job added concurrently does not change
                // the dictionary during enumeration.
                finished = _jobs.Values.All(job => job.Result != ExecutionResult.None);
            }
            
            // A null EndTime means the session is open. This stops a second close after the first,
            // until CreateJobAsync clears it again.
            if (finished && State.EndTime == null)
            {
                State.EndTime = args.EndTime;
                State.Result = CalculateResult();
                
                await InternalSaveCurrentStateAsync(cancellationToken);
            
                await InternalFinishAsync(State.TaskSessionId, State.EndTime.Value, cancellationToken);
            }
        }
        finally
        {
            _semaphore.Release();
        }
    }

    /// <summary>
    /// Uses the same ordered rules as the task level. {Warning, Warning} gives Warning, {Success,
    /// Warning} gives Failed, and no jobs gives Success.
    /// </summary>
    private ExecutionResult CalculateResult()
    {
        lock (_jobs)
        {
            if (_jobs.Values.All(session => session.Result == ExecutionResult.Success))
                return ExecutionResult.Success;

            if (_jobs.Values.Any(job => job.Result == ExecutionResult.Canceled))
                return ExecutionResult.Canceled;

            if (_jobs.Values.Any(job => job.Result == ExecutionResult.Failed))
                return ExecutionResult.Failed;

            if (_jobs.Values.All(job => job.Result == ExecutionResult.Warning))
                return ExecutionResult.Warning;

            if (_jobs.Values.Any(session => session.Result == ExecutionResult.Warning))
                return ExecutionResult.Failed;
        
            return ExecutionResult.None;
        }
    }

    public void Dispose()
    {
        List<IJobLog> toDispose;
        
        lock (_jobs)
        {
            // Copies the jobs under the lock so the handlers are detached outside it.
            toDispose = _jobs.Values.ToList();
        }

        foreach (var jobLog in toDispose)
        {
            jobLog.Finished -= OnJobFinished;
        }
        
        // Handlers are removed before the semaphore is disposed, so later job ends do not reach
        // it.
        _semaphore.Dispose();
    }
}
