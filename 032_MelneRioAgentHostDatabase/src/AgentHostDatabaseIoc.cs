/*
 * Wires the host database into dependency injection: RegisterServices adds the AgentHostDbContext
 * registration and then the repositories and stores that work on it. The repositories are
 * singletons holding the IServiceProvider, so they reach the context through the base class helper
 * rather than by constructor injection.
 */
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Host.Database.DbContexts;
using MelneRio.Agent.Host.Database.Repositories;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Security.EfCore.Extensions;
using MelneRio.Agent.Deployment.Database;

namespace MelneRio.Agent.Host.Database;

public static class AgentHostDatabaseIoc
{
    public static void RegisterServices(IServiceCollection services)
    {
        RegisterDbContext(services);
        RegisterRepositories(services);
    }

    private static void RegisterDbContext(IServiceCollection services)
    {
        // The options lambda receives the IServiceProvider, so DbContextConfiguration can read its
        // settings from services each time options are built for a new context.
        services.AddDbContext<AgentHostDbContext>((sp, options) =>
        {
            DbContextConfiguration.ConfigureDbContext(options, sp);
        });
    }

    private static void RegisterRepositories(IServiceCollection services)
    {
        services.AddSingleton<IGuestAgentsRepository, GuestAgentsRepository>();
        services.AddSingleton<IAgentsStateRepository, AgentsStateRepository>();
        services.AddSingleton<IAgentCertificatesRepository, AgentCertificatesRepository>();
        services.AddSingleton<IAgentProductsRepository, AgentProductsRepository>();
        
        // Add deployment stores
        services.AddDeploymentStores<AgentHostDbContext>();
        services.AddAgentTaskStore<AgentHostDbContext>();
        services.AddEncryptionKeyStore<AgentHostDbContext>();
        services.AddDeploymentSessionStoresForServer<AgentHostDbContext>();
    }
}
