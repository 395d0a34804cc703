/*
 * Resolves services inside fresh dependency-injection scopes, so that scoped and transient
 * disposables are released after use. ScopedService hands a scope and its resolved service to the
 * caller, who must dispose the wrapper. The DoWithScopedService helpers create a scope, run a
 * callback with the service and dispose the scope. AddSingleton2 registers one implementation
 * instance behind several interfaces.
 */
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Threading.Tasks;

namespace MelneRio.Agent.Interface.Extensions;

public class ScopedService<TService> : IDisposable, IAsyncDisposable
{
    /// <summary>
    /// Holding the scope keeps Service and its scoped dependencies alive until this wrapper is
    /// disposed; disposing the scope disposes them too.
    /// </summary>
    private readonly AsyncServiceScope _scope;

    public TService Service { get; }

    internal ScopedService(AsyncServiceScope scope, TService service)
    {
        _scope = scope;
        Service = service;
    }

    public void Dispose()
    {
        _scope.Dispose();
    }

    public ValueTask DisposeAsync()
    {
        return _scope.DisposeAsync();
    }
}

public static class ServiceProviderExtensions
{
    public static ScopedService<TService> GetScopedService<TService>(this IServiceProvider serviceProvider)
        where TService : class
    {
        // An async scope lets the caller release the wrapper with either using or await using.
        var scope = serviceProvider.CreateAsyncScope();
        var service = scope.ServiceProvider.GetRequiredService<TService>();
        return new ScopedService<TService>(scope, service);
    }

    public static void DoWithScopedService<TService>(this IServiceProvider serviceProvider, Action<TService> action)
        where TService : class
    {
        // The using declaration disposes the scope, and with it the service, when the method
        // returns or the action throws, so the service must not be kept after the call.
        using var scope = serviceProvider.CreateScope();
        var service = scope.ServiceProvider.GetRequiredService<TService>();
        action(service);
    }

    public static TResult DoWithScopedService<TService, TResult>(this IServiceProvider serviceProvider,
        Func<TService, TResult> func)
        where TService : class
    {
        using var scope = serviceProvider.CreateScope();
        var service = scope.ServiceProvider.GetRequiredService<TService>();
        return func(service);
    }

    public static async Task DoWithScopedServiceAsync<TService>(this IServiceProvider serviceProvider,
        Func<TService, Task> action)
        where TService : class
    {
        // The scope is disposed in finally through DisposeAsync, so services are released even
        // when the action throws, and services that are only async-disposable are handled as well.
        var scope = serviceProvider.CreateAsyncScope();
        try
        {
            var service = scope.ServiceProvider.GetRequiredService<TService>();
            await action(service);
        }
        finally
        {
            await scope.DisposeAsync();
        }
    }

    public static async Task<TResult> DoWithScopedServiceAsync<TService, TResult>(
        this IServiceProvider serviceProvider,
        Func<TService, Task<TResult>> func)
        where TService : class
    {
        var scope = serviceProvider.CreateAsyncScope();
        try
        {
            var service = scope.ServiceProvider.GetRequiredService<TService>();
            // Awaiting here instead of returning the task keeps the scope alive until func's task
            // has completed.
            return await func(service);
        }
        finally
        {
            await scope.DisposeAsync();
        }
    }

    public static IServiceCollection AddSingleton2<TInterface1, TInterface2, TImplementation>(
        this IServiceCollection services)
        where TInterface1 : class
        where TInterface2 : class
        where TImplementation : class, TInterface1, TInterface2
    {
        // The concrete type is the single registered instance. Each interface registration
        // forwards to it, so resolving TInterface1 and TInterface2 yields the same object instead
        // of two separate singletons.
        services.AddSingleton<TImplementation>();

        services.AddSingleton<TInterface1>(provider => provider.GetRequiredService<TImplementation>());
        services.AddSingleton<TInterface2>(provider => provider.GetRequiredService<TImplementation>());

        return services;
    }
    
    public static IServiceCollection AddSingleton2<TInterface1, TInterface2, TInterface3, TImplementation>(
        this IServiceCollection services)
        where TInterface1 : class
        where TInterface2 : class
        where TInterface3 : class
        where TImplementation : class, TInterface1, TInterface2, TInterface3
    {
        // The same forwarding pattern, extended to three interfaces that share one instance.
        services.AddSingleton<TImplementation>();
        
        services.AddSingleton<TInterface1>(provider => provider.GetRequiredService<TImplementation>());
        services.AddSingleton<TInterface2>(provider => provider.GetRequiredService<TImplementation>());
        services.AddSingleton<TInterface3>(provider => provider.GetRequiredService<TImplementation>());

        return services;
    }
}
