/*
 * Registers the satellite services with the dependency-injection container. The install, runner,
 * host server and package repository services are singletons shared for the container's lifetime.
 * The job factory, parsers and file repository are transient, giving a new instance on each
 * resolution.
 */
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Configuration.PackageManagement;
using MelneRio.Agent.Core;
using MelneRio.Agent.Satellites.OsSpecific;
using MelneRio.Agent.Satellites.PackageManagement;
using MelneRio.Agent.Satellites.Packages;
using MelneRio.Agent.Satellites.SatelliteServiceRunner;

namespace MelneRio.Agent.Satellites;

public static class WorkerAgentIoc
{
    public static void RegisterServices(IServiceCollection services)
    {
        services.AddSingleton<ISatellitesInstallManager, SatellitesInstallManager>();
        services.AddSingleton<ISatellitesRunnerManager, SatellitesRunnerManager>();
        services.AddTransient<IProcessJobFactory, ProcessJobFactory>();
        // As a singleton, the one started server keeps its ChannelHost and its event subscribers
        // for every consumer.
        services.AddSingleton<ISatelliteHostServer, SatelliteHostServer>();

        services.AddTransient<ISatelliteManifestParser, SatelliteManifestParser>();
        services.AddTransient<IPackageParser, PackageParser>();
        services.AddSingleton<IAgentPackagesRepository, AgentPackagesRepository>();
        services.AddTransient<ISatellitesFileRepository, SatellitesFileRepository>();
    }
}
