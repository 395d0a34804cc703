using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Abstract.Logger;

namespace Cyleno.Deployment.Implementation.Core.ResourcePool;

/// <summary>
/// The handler of each kind of shared resource.
/// </summary>
public interface IHandlerProvider
{
    ISharedResourceHandler GetHandler(Type resourceType);
}

public class SharedResourceHandlerProvider : IHandlerProvider
{
    private readonly Dictionary<Type, ISharedResourceHandler> _handlers = new();
    private readonly ILogger _logger;

    public SharedResourceHandlerProvider(ILogger logger)
    {
        _logger = logger;
    }

    /// <summary>
    /// Throws when a handler for T is registered already.
    /// </summary>
    public void Register<T>(ISharedResourceHandler<T> handler) where T : ISharedResource
    {
        lock (_handlers)
            _handlers.Add(typeof(T), handler);
        _logger.WriteLine(5, nameof(SharedResourceHandlerProvider), $"Shared resource handler for {typeof(T).Name} registered");
    }

    public ISharedResourceHandler GetHandler(Type resourceType)
    {
        lock (_handlers)
            return _handlers.TryGetValue(resourceType, out var handler)
                ? handler
                : throw new NotSupportedException($"No shared resource handler for {resourceType.Name} is registered.");
    }
}

/// <summary>
/// Gives activities shared resources through the handlers and takes them back.
/// </summary>
public class SharedResourcePool : ISharedResourcePool
{
    private readonly IHandlerProvider _handlerProvider;
    private readonly RequestPoolManager _requestPoolManager;
    private readonly IResourceTypeProvider _resourceTypeProvider;
    private readonly ILogger _logger;

    public SharedResourcePool(IHandlerProvider handlerProvider, RequestPoolManager requestPoolManager,
        IResourceTypeProvider resourceTypeProvider, ILogger logger)
    {
        _handlerProvider = handlerProvider;
        _requestPoolManager = requestPoolManager;
        _resourceTypeProvider = resourceTypeProvider;
        _logger = logger;
    }

    public async Task<T> Get<T>(Guid activityGuid, ISharedResourceParameters parameters, CancellationToken ct) where T : ISharedResource
    {
        var resource = await _handlerProvider.GetHandler(typeof(T)).Acquire(parameters, ct);
        _logger.WriteLine(5, nameof(SharedResourcePool), $"Activity {activityGuid} uses {parameters.Key}");
        return (T)resource;
    }

    public void Return(Guid activityGuid, string resourceTypeKey, string key)
    {
        _handlerProvider.GetHandler(_resourceTypeProvider.GetResourceType(resourceTypeKey)).Return(key);
        _logger.WriteLine(5, nameof(SharedResourcePool), $"Activity {activityGuid} no longer uses {key}");
    }
}

/// <summary>
/// Lets the registered handlers release the resources nobody uses, every loop interval.
/// </summary>
public class RequestPoolManager
{
    private readonly TimeSpan _loopInterval;
    private readonly ILogger _logger;
    private readonly List<ISharedResourceHandler> _handlers = new();
    private CancellationTokenSource _stop;
    private Task _loop;

    public RequestPoolManager(TimeSpan loopInterval, ILogger logger)
    {
        _loopInterval = loopInterval;
        _logger = logger;
    }

    public void Register<T>(ISharedResourceHandler<T> handler) where T : ISharedResource
    {
        lock (_handlers)
            _handlers.Add(handler);
    }

    public void StartProcessingLoop()
    {
        if (_loop != null)
            return;
        _stop = new CancellationTokenSource();
        var token = _stop.Token;
        _loop = Task.Run(async () =>
        {
            while (!token.IsCancellationRequested)
            {
                await ReleaseUnusedAsync();
                try
                {
                    await Task.Delay(_loopInterval, token);
                }
                catch (OperationCanceledException)
                {
                    break;
                }
            }
        });
    }

    public void Stop()
    {
        if (_loop == null)
            return;
        _stop.Cancel();
        _loop.Wait();
        _loop = null;
        _stop.Dispose();
    }

    private async Task ReleaseUnusedAsync()
    {
        ISharedResourceHandler[] handlers;
        lock (_handlers)
            handlers = _handlers.ToArray();
        foreach (var handler in handlers)
        {
            try
            {
                await handler.ReleaseUnused();
            }
            catch (Exception ex)
            {
                _logger.WriteLine(3, nameof(RequestPoolManager), $"Failed to release {handler.ResourceType.Name} resources: {ex.GetErrorsOneLine()}");
            }
        }
    }
}
