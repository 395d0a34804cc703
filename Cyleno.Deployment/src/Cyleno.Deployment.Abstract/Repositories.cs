using System;

namespace Cyleno.Deployment.Abstract;

/// <summary>
/// The queue of activities to run.
/// </summary>
public interface IActivityParameterRepository
{
    void Add(IActivityParameters parameters);

    /// <summary>
    /// The next activity to run, or null when none waits.
    /// </summary>
    IActivityParameters GetNext();

    void Remove(Guid activityGuid);
}

/// <summary>
/// The state an activity keeps between runs: where it goes on, its store, whether it completed.
/// </summary>
public interface ITaskRepository
{
    Guid? GetStartExecutorGuid(Guid activityGuid);

    void SaveStartExecutorGuid(Guid activityGuid, Guid executorGuid, ITaskSharedStore store);

    ITaskSharedStore GetStoreSnapshot(Guid activityGuid);

    void RemoveAll(Guid activityGuid);

    bool GetTaskCompleted(Guid activityGuid);

    void SaveTaskCompleted(Guid activityGuid, bool taskCompleted);
}

/// <summary>
/// Receives the result of every run of an activity.
/// </summary>
public interface IActivityResultAcceptor
{
    void Accept(IActivityResult result);
}
