/*
 * Keeps at most one object per type key; the object is set from outside and read back by type, and
 * the holder disposes what it holds. SetInstance disposes any object already stored under the same
 * key before replacing it, and DisposeAsync disposes every stored object in turn. Both go through
 * DisposeSafe, which logs errors instead of rethrowing them, so one failed disposal does not stop
 * the others.
 */
using System;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Cyleno.Reporter.CachingService.Common.Models.ApplicationWorkflow;

/// <summary>
/// Предоставляет доступ к экземпляру определённого типа. 
/// Предоставляет возможность инициализации через внешний вызов.
/// </summary>
public sealed class CustomScopeInstanceHolder : IAsyncDisposable
{
    private readonly ConcurrentDictionary<Type, object> _instances;
    private readonly ILogger<CustomScopeInstanceHolder> _logger;

    public CustomScopeInstanceHolder(ILogger<CustomScopeInstanceHolder> logger)
    {
        _logger = logger;
        _instances = new ConcurrentDictionary<Type, object>();
    }

    /// <summary>
    /// Получает экземпляр указанного типа.
    /// </summary>
    /// <typeparam name="T">Тип искомого экземпляра.</typeparam>
    /// <returns>Экземпляр указанного типа.</returns>
    public T GetInstance<T>()
    {
        // The key is the type argument, not the runtime type: after SetInstance<Base>(derived), a
        // call to GetInstance<Derived>() throws here.
        if (!_instances.TryGetValue(typeof(T), out object? result))
        {
            throw new InvalidOperationException($"{typeof(T)} not initialized.");
        }

        return (T)result;
    }

    /// <summary>
    /// Устанавливает экземпляр указанного типа.
    /// </summary>
    /// <typeparam name="T">Тип устанавливаемого экземпляра.</typeparam>
    /// <param name="instance">Устанавливаемый экземпляр.</param>
    public async Task SetInstance<T>(T instance) where T : class
    {
        // The old object is disposed before the new one is stored, so callers must not keep using
        // the old one.
        if (_instances.TryGetValue(typeof(T), out var value))
        {
            await DisposeSafe(value);
        }

        _instances[typeof(T)] = instance;
    }

    public async ValueTask DisposeAsync()
    {
        foreach (var instance in _instances) await DisposeSafe(instance.Value);
    }

    private async ValueTask DisposeSafe(object instance)
    {
        try
        {
            // The case order prefers DisposeAsync for objects that implement both interfaces;
            // objects that implement neither are left untouched.
            switch (instance)
            {
                case IAsyncDisposable asyncDisposable:
                    await asyncDisposable.DisposeAsync();
                    break;
                case IDisposable disposable:
                    disposable.Dispose();
                    break;
            }

            _logger.LogWarning("Instance of type {Type} has been successfully disposed", instance.GetType());
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Failed to dispose instance of type {Type}", instance.GetType());
        }
    }
}
