/*
 * Registers the updater database with dependency injection. The AgentUpdaterDbContext is added
 * first and set up through DbContextConfiguration. The deployment, agent-task, encryption-key and
 * deployment-session stores are then bound to that same context type, and the log queue repository
 * is added as a singleton.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.AgentUpdaterService.Database.Repositories;
using MelneRio.Agent.Deployment.Database;
using MelneRio.Agent.Deployment.Database.Stores;
using MelneRio.Agent.Security.EfCore.Extensions;

namespace MelneRio.Agent.AgentUpdaterService.Database;

public static class AgentUpdaterDatabaseIoc
{
    public static IServiceCollection RegisterDatabaseServices(this IServiceCollection services)
    {
        return services
            .RegisterDbContext()
            .AddDeploymentStores<AgentUpdaterDbContext>()
            .AddAgentTaskStore<AgentUpdaterDbContext>()
            .AddEncryptionKeyStore<AgentUpdaterDbContext>()
            .AddDeploymentSessionStoresForAgent<AgentUpdaterDbContext>()
            .AddSingleton<IDeploymentSessionLogQueueRepository, DeploymentSessionLogQueueRepository>();
    }

    private static IServiceCollection RegisterDbContext(this IServiceCollection services)
    {
        return services.AddDbContext<AgentUpdaterDbContext>((sp, options) =>
        {
            // Reads the database settings and the logger factory from the service provider each
            // time options are built for a context.
            DbContextConfiguration.ConfigureDbContext(options, sp);
        });
    }
}
