using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using Cyleno.Deployment.Implementation.TaskLog;

namespace Cyleno.Deployment.Implementation.TaskExecutionContext;

/// <summary>
/// Gives a task its context when it starts.
/// </summary>
public interface IContextAccessor
{
    Task<ITaskContext> Get();
}

public interface ITaskContextFactory
{
    /// <summary>
    /// The context of one run of an activity, on the run's store.
    /// </summary>
    Task<ActivityContext> Create(IActivityParameters parameters, ITaskSharedStore store);
}

public class TaskContextFactory : ITaskContextFactory
{
    private readonly IDeploymentTransportFactory _transportFactory;
    private readonly IDeployTaskLogFactory _logFactory;
    private readonly ISharedResourcePool _resourcePool;
    private readonly IActivityHandleStore _handleStore;
    private readonly IActivityCancellationTokenProvider _cancellationTokenProvider;

    public TaskContextFactory(IDeploymentTransportFactory transportFactory, IDeployTaskLogFactory logFactory,
        ISharedResourcePool resourcePool, IActivityHandleStore handleStore, IActivityCancellationTokenProvider cancellationTokenProvider)
    {
        _transportFactory = transportFactory;
        _logFactory = logFactory;
        _resourcePool = resourcePool;
        _handleStore = handleStore;
        _cancellationTokenProvider = cancellationTokenProvider;
    }

    public async Task<ActivityContext> Create(IActivityParameters parameters, ITaskSharedStore store)
    {
        var logger = await _logFactory.Create(new ActivityLogParameters(parameters.ActivityGuid));
        // With no activity DTO the list is empty, and GetTransport treats an empty list as "any
        // transport allowed".
        var allowedTransports = parameters.ActivityDto?.Transports.Select(t => t.TransportType).ToList() ?? new List<Guid>();
        // Made for this run, so every resource taken is recorded under this activity's guid.
        var resources = new ActivityResourceProvider(parameters.ActivityGuid, _resourcePool, _handleStore);
        // The token is passed as a task and only awaited by the steps that need it.
        return new ActivityContext(parameters.ActivityGuid, store, allowedTransports, _transportFactory, logger, resources,
            _cancellationTokenProvider.GetCancellationToken(parameters.ActivityGuid));
    }
}

/// <summary>
/// The context of one run of an activity: its transports (made when first asked for, on the run's store), log,
/// shared resources and the error being handled.
/// </summary>
public class ActivityContext
{
    private readonly IReadOnlyCollection<Guid> _allowedTransports;
    private readonly IDeploymentTransportFactory _transportFactory;
    private readonly Dictionary<Guid, IDeploymentTransport> _transports = new();

    internal ActivityContext(Guid activityGuid, ITaskSharedStore store, IReadOnlyCollection<Guid> allowedTransports,
        IDeploymentTransportFactory transportFactory, IDeployTaskLogger taskLogger, ISharedResourceProvider resources,
        Task<CancellationToken> cancellationToken)
    {
        ActivityGuid = activityGuid;
        Store = store;
        _allowedTransports = allowedTransports;
        _transportFactory = transportFactory;
        TaskLogger = taskLogger;
        Resources = resources;
        CancellationToken = cancellationToken;
    }

    public Guid ActivityGuid { get; }

    public ITaskSharedStore Store { get; }

    public IDeployTaskLogger TaskLogger { get; }

    public ISharedResourceProvider Resources { get; }

    public Task<CancellationToken> CancellationToken { get; }

    /// <summary>
    /// The error whose error list runs now (read by LogError and ThrowLastException).
    /// </summary>
    public Exception LastException { get; internal set; }

    /// <summary>
    /// Each accessor gets its own TaskContext, bound to one transport type. All of them share this
    /// run's transport cache.
    /// </summary>
    public IContextAccessor GetAccessor(Guid transportType) => new ContextAccessor(new TaskContext(this, transportType));

    internal IDeploymentTransport GetTransport(Guid transportType)
    {
        // The lock makes concurrent tasks of the run create at most one transport per type.
        lock (_transports)
        {
            // A transport already made is returned without checking the allowed list again.
            if (_transports.TryGetValue(transportType, out var transport))
                return transport;
            // An empty allowed list permits every transport type. Otherwise an unlisted type
            // throws NotSupportedException.
            if (_allowedTransports.Count > 0 && !_allowedTransports.Contains(transportType))
                throw new NotSupportedException($"The activity has no transport {transportType}.");
            // The factory runs inside the lock, so a slow creation holds up every other task of
            // the run that asks for a transport.
            transport = _transportFactory.Create(new DeploymentTransportCreationParameters(transportType, Store));
            _transports.Add(transportType, transport);
            return transport;
        }
    }

    /// <summary>
    /// Closes the transports made for the run.
    /// </summary>
    public async Task Close(bool taskCompleted)
    {
        List<IDeploymentTransport> transports;
        // The transports are copied and cleared under the lock and disposed outside it. A
        // transport asked for after this point is made new and is not closed by this call.
        lock (_transports)
        {
            transports = _transports.Values.ToList();
            _transports.Clear();
        }
        foreach (var transport in transports)
            await transport.Dispose(taskCompleted);
    }

    private class ContextAccessor : IContextAccessor
    {
        private readonly ITaskContext _context;

        public ContextAccessor(ITaskContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Every Get returns the same context instance.
        /// </summary>
        public Task<ITaskContext> Get() => Task.FromResult(_context);
    }
}

/// <summary>
/// The context of the tasks that run over one transport of an activity.
/// </summary>
public class TaskContext : ITaskContext
{
    private readonly Guid _transportType;

    internal TaskContext(ActivityContext activity, Guid transportType)
    {
        Activity = activity;
        _transportType = transportType;
    }

    public ActivityContext Activity { get; }

    /// <summary>
    /// The activity's transport for this type is made on the first call, and the channel is looked
    /// up in it.
    /// </summary>
    public T GetDeploymentTransport<T>() where T : class => Activity.GetTransport(_transportType).GetTransport<T>();

    public Task<CancellationToken> CancellationToken => Activity.CancellationToken;

    public IDeployTaskLogger TaskLogger => Activity.TaskLogger;

    public ISharedResourceProvider SharedResourceProvider => Activity.Resources;
}

/// <summary>
/// Takes resources from the pool for one activity and records them, so they go back when it ends.
/// </summary>
internal class ActivityResourceProvider : ISharedResourceProvider
{
    private readonly Guid _activityGuid;
    private readonly ISharedResourcePool _pool;
    private readonly IActivityHandleStore _handleStore;

    public ActivityResourceProvider(Guid activityGuid, ISharedResourcePool pool, IActivityHandleStore handleStore)
    {
        _activityGuid = activityGuid;
        _pool = pool;
        _handleStore = handleStore;
    }

    public async Task<T> Get<T>(ISharedResourceParameters parameters, CancellationToken ct) where T : ISharedResource
    {
        // The handle is recorded only after the pool returns. If Get throws, nothing is recorded
        // for the activity.
        var resource = await _pool.Get<T>(_activityGuid, parameters, ct);
        _handleStore.Add(_activityGuid, resource.TypeKey, parameters.Key);
        return resource;
    }
}
