/*
 * Registers Entity Framework Core-backed stores and repositories in a dependency injection
 * container, with one chainable extension method per database interface. Each method registers its
 * stores as singletons. It also registers the matching context interface as scoped and maps it to
 * the caller's TContext, which must implement that interface. AgentTasksStore shows the pattern: a
 * singleton store reaches the scoped context only by opening a scope per call. The server session
 * method registers both the session repository and the log repository, while the agent method
 * registers only the log repository.
 */
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Deployment.Database.Stores;
using MelneRio.Agent.Deployment.Database.Stores.Prioritization;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.HostInterfaces;
using Microsoft.EntityFrameworkCore;
using MelneRio.Agent.Security.EfCore;

namespace MelneRio.Agent.Deployment.Database
{
    public static class AgentDeploymentDatabaseIoc
    {
        public static IServiceCollection AddDeploymentStores<TContext>(this IServiceCollection services)
            where TContext : DbContext, IAgentDeploymentDb<TContext>
        {
            return services.AddSingleton<IDeploymentResourceHandlersStore, DeploymentResourceHandlerItemsStore<TContext>>()
                .AddSingleton<IDeploymentTaskStore, DeploymentTasksStore<TContext>>()
                .AddSingleton<IDeploymentActivityParametersRepository, DeploymentActivityParametersRepository<TContext>>()
                .AddSingleton<IDeploymentActivityParametersStore, DeploymentActivityParametersStoreWithPriority>()
                .AddScoped<IAgentDeploymentDb<TContext>, TContext>();
        }
        
        public static IServiceCollection AddAgentTaskStore<TContext>(this IServiceCollection services)
            where TContext : DbContext, IAgentTasksDb<TContext>
        {
            return services.AddSingleton<IAgentTasksStore, AgentTasksStore<TContext>>()
                .AddScoped<IAgentTasksDb<TContext>, TContext>();
        }

        public static IServiceCollection AddDeploymentSessionStoresForServer<TContext>(this IServiceCollection services)
            where TContext : DbContext, IDeploymentSessionDb<TContext>
        {
            return services.AddSingleton<IDeploymentSessionRepository, DeploymentSessionRepository<TContext>>()
                .AddSingleton<IDeploymentSessionLogRepository, DeploymentSessionLogRepository<TContext>>()
                .AddScoped<IDeploymentSessionDb<TContext>, TContext>();
        }

        public static IServiceCollection AddDeploymentSessionStoresForAgent<TContext>(this IServiceCollection services)
            where TContext : DbContext, IDeploymentSessionDb<TContext>
        {
            // Unlike the server variant, IDeploymentSessionRepository is not registered here, so
            // resolving it on an agent fails.
            return services
                .AddSingleton<IDeploymentSessionLogRepository, DeploymentSessionLogRepository<TContext>>()
                .AddScoped<IDeploymentSessionDb<TContext>, TContext>();
        }
    }
}
