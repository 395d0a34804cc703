/*
 * Lets repositories run work against a TDatabase obtained through the DoWithScopedService and
 * GetScopedService extensions on the service provider, including streaming results while the
 * scoped service is held.
 */
using System;
using System.Collections.Generic;
using MelneRio.Agent.Interface.Extensions;

namespace MelneRio.Agent.Deployment.Database.Stores;

public abstract class RepositoryBase<TDatabase> where TDatabase : class
{
    readonly IServiceProvider _serviceProvider;

    protected RepositoryBase(IServiceProvider serviceProvider)
    {
        _serviceProvider = serviceProvider;
    }

    protected void DoInScopedContext(Action<TDatabase> action)
    {
        _serviceProvider.DoWithScopedService(action);
    }

    protected TResult DoInScopedContext<TResult>(Func<TDatabase, TResult> func)
    {
        return _serviceProvider.DoWithScopedService(func);
    }

    protected IEnumerable<TResult> EnumerateInScopedContext<TResult>(Func<TDatabase, IEnumerable<TResult>> enumerator)
    {
        // Because this is an iterator, nothing is obtained until enumeration starts, and the
        // holder is disposed only when enumeration finishes or the enumerator is disposed.
        using var serviceHolder = GetScopedService();
        foreach (var item in enumerator(serviceHolder.Service))
        {
            yield return item;
        }
    }

    protected ScopedService<TDatabase> GetScopedService()
    {
        return _serviceProvider.GetScopedService<TDatabase>();
    }
}
