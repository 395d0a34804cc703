/*
 * Records one task and the sessions run for it, and decides when the task has ended. CreateAsync
 * builds a Pending state with a fresh id and saves it before returning. StartTaskSessionAsync
 * opens a session, subscribes to its Finished event and marks the task Running. Each session end
 * checks whether every session now has a result. When they all do, the task is closed once with an
 * end time and a combined result, then saved and finished through the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Repositories;
using Cyleno.Reporter.CachingService.Common.Models.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog;
using Cyleno.Reporter.CachingService.Common.Models.Tasks.EventLog.Entries;

namespace Cyleno.Reporter.CachingService.Collector.Tasks.EventLog;

public class TaskLog : BaseLog<TaskState>, ITaskLog
{
    public Guid TaskId => State.TaskId;
    public string Name => State.Name;
    public string? Description => State.Description;
    public TaskType Type => State.Type;
    public DateTime CreationTime => State.CreationTime;

    public DateTime? StartTime => State.StartTime;
    public DateTime? EndTime => State.EndTime;
    public ExecutionStatus Status => State.Status;
    public ExecutionResult Result => State.Result;
    
    /// <summary>
    /// Sessions keyed by their id. Both the end check and the result rules read every entry.
    /// </summary>
    private readonly Dictionary<Guid, ITaskSessionLog> _taskSessions = new();
    /// <summary>
    /// Admits one session-end handler at a time, so two sessions ending together cannot both close
    /// the task.
    /// </summary>
    private readonly SemaphoreSlim _semaphore = new(1,1);
    
    private TaskLog(TaskState initialState, IRepositoryFactory repositoryFactory) 
        : base(initialState, repositoryFactory)
    {
    }

    public static async Task<ITaskLog> CreateAsync(
        ITaskDefinition taskDefinition,
        IRepositoryFactory repositoryFactory,
        CancellationToken cancellationToken)
    {
        var initialState = InitialState(taskDefinition);
    
        var taskLog = new TaskLog(initialState, repositoryFactory);
    
        // The initial state is saved before the caller receives the log, so the stored task exists
        // before any session refers to it.
        await taskLog.InternalSaveCurrentStateAsync(cancellationToken);
        return taskLog;
    }

    public async Task<ITaskSessionLog> StartTaskSessionAsync(CancellationToken cancellationToken)
    {
        var taskSession = await TaskSessionLog.CreateAsync(RepositoryFactory, State.TaskId, cancellationToken);
        taskSession.Finished += OnTaskSessionFinished;
        _taskSessions.Add(taskSession.TaskSessionId, taskSession);
        
        // ??= keeps the first session's start time, so later sessions do not move it.
        State.StartTime ??= taskSession.StartTime;
        // Setting Running again lets a session started after the task finished close it anew,
        // because the end check skips only tasks whose status is Finished.
        State.Status = ExecutionStatus.Running;
        await InternalSaveCurrentStateAsync(cancellationToken);
        
        return taskSession;
    }

    private async Task OnTaskSessionFinished(object sender, FinishEventArgs args, CancellationToken cancellationToken)
    {
        await _semaphore.WaitAsync(cancellationToken);
        try
        {
            // For example, with two sessions where the first ends Success and the second still has
            // None, nothing happens until the second ends.
            if (State.Status != ExecutionStatus.Finished
                && _taskSessions.Values.All(session => session.Result != ExecutionResult.None))
            {
                State.EndTime = args.EndTime;
                State.Status = ExecutionStatus.Finished;
                State.Result = CalculateResult();

                await InternalSaveCurrentStateAsync(cancellationToken);
                
                await InternalFinishAsync(State.TaskId, State.EndTime.Value, cancellationToken);
            }
        }
        finally
        {
            _semaphore.Release();;
        }
    }

    /// <summary>
    /// The rules are checked in order, so the first match wins. {Success, Canceled, Failed} gives
    /// Canceled. {Warning, Warning} gives Warning. {Success, Warning} gives Failed. An empty set
    /// gives Success because All is true on no elements.
    /// </summary>
    private ExecutionResult CalculateResult()
    {
        if (_taskSessions.Values.All(session => session.Result == ExecutionResult.Success))
            return ExecutionResult.Success;
        
        if (_taskSessions.Values.Any(session => session.Result == ExecutionResult.Canceled))
            return ExecutionResult.Canceled;
        
        if (_taskSessions.Values.Any(session => session.Result == ExecutionResult.Failed))
            return ExecutionResult.Failed;

        if (_taskSessions.Values.All(session => session.Result == ExecutionResult.Warning))
            return ExecutionResult.Warning;

        if (_taskSessions.Values.Any(session => session.Result == ExecutionResult.Warning))
            return ExecutionResult.Failed;

        return ExecutionResult.None;
    }

    /// <summary>
    /// Detaches the handler from every session so that ended sessions no longer call back into this
    /// log.
    /// </summary>
    public void Dispose()
    {
        foreach (var taskSessionLog in _taskSessions.Values)
        {
            taskSessionLog.Finished -= OnTaskSessionFinished;
        }
    }

    /// <summary>
    /// The id is new for each task. The start time stays null until the first session starts.
    /// </summary>
    private static TaskState InitialState(ITaskDefinition taskDefinition)
    {
        return new TaskState
        {
            TaskId = Guid.NewGuid(),
            Name = taskDefinition.Name,
            Description = taskDefinition.Description,
            Type = taskDefinition.TaskType,
            CreationTime = DateTime.UtcNow,
            StartTime = null,
            EndTime = null,
            Status = ExecutionStatus.Pending,
            Result = ExecutionResult.None,
        };
    }
}
