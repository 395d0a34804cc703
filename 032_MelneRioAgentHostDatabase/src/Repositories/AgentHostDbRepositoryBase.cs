/*
 * Gives repositories one way to run work against an AgentHostDbContext. Each helper hands the
 * delegate to the provider's DoWithScopedServiceAsync extension and awaits it, and the generic
 * form returns the delegate's result.
 */
using MelneRio.Agent.Host.Database.DbContexts;
using MelneRio.Agent.Interface.Extensions;

namespace MelneRio.Agent.Host.Database.Repositories;

internal abstract class AgentHostDbRepositoryBase(IServiceProvider serviceProvider)
{
    private readonly IServiceProvider _serviceProvider = serviceProvider;

    protected async Task DoInScopedContextAsync(Func<AgentHostDbContext, Task> func)
        => await _serviceProvider.DoWithScopedServiceAsync(func);

    protected async Task<TResult?> DoInScopedContextAsync<TResult>(Func<AgentHostDbContext, Task<TResult?>> func)
        => await _serviceProvider.DoWithScopedServiceAsync(func);
}
