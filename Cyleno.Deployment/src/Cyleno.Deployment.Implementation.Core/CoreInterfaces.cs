using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Dto;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using Cyleno.Deployment.Implementation.TaskLog;

namespace Cyleno.Deployment.Implementation.Core;

/// <summary>
/// One step of an activity, made by a task factory from an action item.
/// </summary>
public interface ITask
{
    Task Start(ITaskSharedStore store);

    Guid Guid { get; }
}

public interface IActivityCancellationTokenProvider
{
    Task<CancellationToken> GetCancellationToken(Guid activityGuid);
}

public enum EActivityState
{
    /// <summary>
    /// The activity stopped for now and goes on in a later run.
    /// </summary>
    InProcess,

    Completed
}

/// <summary>
/// Makes the results of an activity's runs.
/// </summary>
public interface IActivityResultComposer
{
    IActivityResult CreateSuccess(ITaskSharedStore store, EActivityState state);

    IActivityResult CreateError(ITaskSharedStore store, Exception ex);
}

public interface IActivityResultComposerFactory
{
    Task<IActivityResultComposer> Create(IActivityParameters parameters);
}

/// <summary>
/// Makes the task of an action item, bound to its context.
/// </summary>
public interface ITaskExecutorFactory
{
    ITask Create(ActionItemDto action, IContextAccessor contextAccessor);
}

/// <summary>
/// Makes the runner of a task list.
/// </summary>
public interface IScopeFactory
{
    TaskListScope Create(Tasks.TaskList taskList);
}

/// <summary>
/// An activity ready to run: its parameters, its starting store and its run.
/// </summary>
public interface IActivity
{
    IActivityParameters Parameters { get; }

    ITaskSharedStore InitialStore { get; }

    IActivityResultComposer ResultComposer { get; }

    /// <summary>
    /// Runs the task list on store from startGuid (null: from the start) until it ends or stops for later.
    /// </summary>
    Task<TaskListOutcome> Run(ITaskSharedStore store, Guid? startGuid, CancellationToken cancellationToken);
}

public interface IActivityFactory
{
    Task<IActivity> Create(IActivityParameters parameters);
}

public interface IActivityExecutor
{
    /// <summary>
    /// Runs the activity once, hands its result to the acceptor and keeps or clears its state.
    /// </summary>
    Task<IActivityResult> Execute(CancellationToken cancellationToken);
}

public interface IActivityExecutorFactory
{
    IActivityExecutor Create(IActivity activity);
}

/// <summary>
/// The shared resources each activity holds.
/// </summary>
public interface IActivityHandleStore
{
    void Add(Guid activityGuid, string resourceTypeKey, string key);

    /// <summary>
    /// Returns all resources of the activity to the pool.
    /// </summary>
    void Release(Guid activityGuid);
}
