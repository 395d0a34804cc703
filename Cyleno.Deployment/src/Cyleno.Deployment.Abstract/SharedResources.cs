using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Cyleno.Deployment.Abstract;

/// <summary>
/// A resource that several activities can use at once (a client connection, for example); TypeKey names its kind.
/// </summary>
public interface ISharedResource
{
    string TypeKey { get; }
}

/// <summary>
/// What a shared resource is made from; resources made from parameters with the same Key are shared.
/// </summary>
public interface ISharedResourceParameters
{
    string Key { get; }
}

/// <summary>
/// A rule handed to the factory when a resource is released.
/// </summary>
public interface IReleasePolicy
{
}

/// <summary>
/// What releasing a resource gave back.
/// </summary>
public interface IReleaseResult
{
}

/// <summary>
/// Makes, restores (after a restart, from stored parameters) and releases resources of one kind.
/// </summary>
public interface IResourceFactory<T> where T : ISharedResource
{
    Task<T> Create(ISharedResourceParameters parameters, CancellationToken ct);

    Task<T> Restore(ISharedResourceParameters parameters, T resource, CancellationToken ct);

    Task<IReleaseResult> Release(T resource, IReadOnlyCollection<IReleasePolicy> policies);
}

/// <summary>
/// Hands out resources of one kind, counts their users and releases those nobody uses.
/// </summary>
public interface ISharedResourceHandler
{
    Type ResourceType { get; }

    Task<ISharedResource> Acquire(ISharedResourceParameters parameters, CancellationToken ct);

    void Return(string key);

    /// <summary>
    /// Releases the resources that have no user left; called by the request pool loop.
    /// </summary>
    Task ReleaseUnused();
}

public interface ISharedResourceHandler<T> : ISharedResourceHandler where T : ISharedResource
{
}

/// <summary>
/// Maps a stored resource type key to its type.
/// </summary>
public interface IResourceTypeProvider
{
    Type GetResourceType(string typeKey);
}

/// <summary>
/// Gives tasks the shared resources they ask for; an activity's resources are returned when it ends.
/// </summary>
public interface ISharedResourcePool
{
    Task<T> Get<T>(Guid activityGuid, ISharedResourceParameters parameters, CancellationToken ct) where T : ISharedResource;

    /// <summary>
    /// Gives back the activity's use of the resource of type resourceTypeKey (see ISharedResource.TypeKey).
    /// </summary>
    void Return(Guid activityGuid, string resourceTypeKey, string key);
}

/// <summary>
/// A resource as its handler keeps it: its parameters, the resource, the number of users and the release policies.
/// </summary>
public class ResourceHandlerRepositoryItem
{
    public ResourceHandlerRepositoryItem(string key, int counter, ISharedResourceParameters resourceParameters,
        ISharedResource resource, int taskState, List<IReleasePolicy> releasePolicies)
    {
        Key = key;
        Counter = counter;
        ResourceParameters = resourceParameters;
        Resource = resource;
        TaskState = taskState;
        ReleasePolicies = releasePolicies ?? new List<IReleasePolicy>();
    }

    public string Key { get; }

    public int Counter { get; set; }

    public ISharedResourceParameters ResourceParameters { get; }

    public ISharedResource Resource { get; set; }

    public int TaskState { get; set; }

    public List<IReleasePolicy> ReleasePolicies { get; }
}

/// <summary>
/// Keeps the handlers' resources (per resource type) so they survive a restart.
/// </summary>
public interface IResourceHandlerRepository
{
    IList<ResourceHandlerRepositoryItem> GetAll(Type type);

    void Save(Type type, ResourceHandlerRepositoryItem item);

    void Remove(Type type, string key);
}

/// <summary>
/// One resource an activity holds: its type key and key.
/// </summary>
public class ActivityHandleRepositoryItem
{
    public ActivityHandleRepositoryItem(string resourceTypeKey, string key)
    {
        ResourceTypeKey = resourceTypeKey;
        Key = key;
    }

    public string ResourceTypeKey { get; }

    public string Key { get; }
}

/// <summary>
/// The resources each activity holds, by activity.
/// </summary>
public interface IActivityHandleRepository
{
    IDictionary<Guid, IList<ActivityHandleRepositoryItem>> GetAll();

    void SaveActivityItem(Guid activityGuid, ActivityHandleRepositoryItem item);

    void RemoveActivityItems(Guid activityGuid);
}
