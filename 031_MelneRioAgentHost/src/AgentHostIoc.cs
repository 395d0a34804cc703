/*
 * Builds the host's dependency-injection setup. InitHostApplicationWithConfig is the full entry
 * point: it initialises metrics, loads configuration from the command-line args and the named YAML
 * settings file, sets up logging from the common config, saves the host config, then registers
 * configuration, logging, security and database services around RegisterServices. RegisterServices
 * adds the host's application services, all as singletons except the two parsers, which are
 * transient. RegisterServices reads OneAgentLogProvider.MainLogSerilog at registration time, so it
 * captures whatever logger that property holds when the method runs. It adds five
 * IVcfContractPublicationFactory entries, one per published contract type, and resolving all of
 * them yields every entry.
 */
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using Serilog;

using MelneRio.Agent.Configuration;
using MelneRio.Agent.Configuration.Logging;
using MelneRio.Agent.Configuration.PackageManagement;
using MelneRio.Agent.Configuration.Utils;
using MelneRio.Agent.Deployment.Distribution;
using MelneRio.Agent.Deployment.Management;
using MelneRio.Agent.Deployment.Management.Repositories;
using MelneRio.Agent.Deployment.Management.TaskManagement;
using MelneRio.Agent.Deployment.Scenarios;
using MelneRio.Agent.Host.AgentManagement;
using MelneRio.Agent.Host.AgentManagement.Deployment;
using MelneRio.Agent.Host.AgentManagement.Heartbeats;
using MelneRio.Agent.Host.AgentManagement.Products;
using MelneRio.Agent.Host.Database;
using MelneRio.Agent.Host.Network;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Utils;
using MelneRio.Agent.Security;
using MelneRio.Agent.Security.CylenoSentry;

namespace MelneRio.Agent.Host;

public static class AgentHostIoc
{
    public static void InitHostApplicationWithConfig(
        IServiceCollection services,
        bool setGlobalLog,
        string[]? args = null)
    {
        AgentMetrics.Init();

        // args may be null, in which case only the settings file and whatever else the manager
        // reads supply values.
        var cfgManager = new AgentConfigurationManager(args, "MelneRio.Agent.Host.Settings.yaml");
        var commonConfig = cfgManager.Get<CommonConfig>();
        OneAgentLogProvider.InitLogsConfig(commonConfig.Logging, cfgManager, setGlobalLog: setGlobalLog);

        var hostConfig = cfgManager.Get<OneAgentHostConfig>();
        cfgManager.SaveConfig(hostConfig);

        services.AddMemoryCache();
        services.AddSingleton<IAgentConfigurationManager>(cfgManager);
        // Host options are bound to the whole configuration root, while folder options below are
        // bound only to its Folders section, which needs the manager viewed as IConfiguration.
        services.Configure<OneAgentHostConfig>(cfgManager);
        services.Configure<CommonFoldersConfig>(((IConfiguration)cfgManager).GetSection("Folders"));
        // The factory lambda returns the provider's logger factory at resolution time; AddLogging
        // registers its own ILoggerFactory with TryAdd, so this earlier registration wins.
        services.AddSingleton<ILoggerFactory>(static _ => OneAgentLogProvider.LoggerFactory).AddLogging();

        AgentSecurityIoc.RegisterSecurityServicesForServer(services);
        CylenoSentryIoc.RegisterCylenoSentry(services);

        // Database services are registered after the application services; for a service
        // registered twice, a single resolve returns the later registration.
        RegisterServices(services);

        AgentHostDatabaseIoc.RegisterServices(services);
    }

    public static void RegisterServices(IServiceCollection services)
    {
        services.AddSingleton<IAgentHostMainService, AgentHostMainService>();
        services.AddSingleton<IOneAgentHostServer, OneAgentHostServer>();
        services.AddSingleton<IRemoteAgentManager, RemoteAgentManager>();
        services.AddSingleton<IGuestAgentsManager, GuestAgentsManager>();
        services.AddSingleton<IGuestAgentsManagementService, GuestAgentsManagementService>();
        // The container creates one instance for the process, consistent with the singleton
        // activation mode declared on the class.
        services.AddSingleton<IAgentHostContract, AgentHostContractService>();
        
        services.AddSingleton<IDeploymentServerContract, AgentManagement.Deployment.DeploymentServerContractService>();
        // Unlike the logger factory above, this passes an instance, so the Serilog logger is fixed
        // when this line runs, not when it is first resolved.
        services.AddSingleton<Serilog.ILogger>(OneAgentLogProvider.MainLogSerilog);

        services.AddSingleton<IAgentHeartbeatReceivingService, AgentHeartbeatReceivingService>();
        services.AddSingleton<IAgentStatusRepository, AgentStatusRepository>();

        services.AddSingleton<AgentHostPiersManager>();
        // Forwarding through GetRequiredService makes IAgentHostNotifications resolve to the same
        // piers manager instance as the concrete registration, instead of a second one.
        services.AddSingleton<IAgentHostNotifications>(p => p.GetRequiredService<AgentHostPiersManager>());

        services.AddSingleton<IVcfContractPublicationFactory, VcfContractPublicationFactory<IAgentHostContract>>();
        services.AddSingleton<IVcfContractPublicationFactory, VcfContractPublicationFactory<IDeploymentServerContract>>();

        services.AddSingleton<IVcfContractPublicationFactory, VcfContractPublicationFactory<IRecordMessageNotificationContract>>();
        services.AddSingleton<IVcfContractPublicationFactory, VcfContractPublicationFactory<ICollectorEventsContract>>();
        services.AddSingleton<IVcfContractPublicationFactory, VcfContractPublicationFactory<IServerCollectorContract>>();

        services.AddSingleton<IAgentCertificateDeploymentManager, AgentCertificateDeploymentManager>();
        services.AddSingleton<IAgentDeploymentManager, AgentDeploymentManager>();
        services.AddSingleton<IAgentDeploymentService, AgentDeploymentService>();

        services.AddSingleton<AgentTaskStatusManager>();
        // Wraps the concrete task status manager singleton registered just above; consumers of the
        // interface get the server wrapper, while the concrete type stays resolvable directly.
        // Dependencies are resolved lazily, so the tasks repository registered on the next line is
        // available.
        services.AddSingleton<IAgentTaskStatusManager>(s => new AgentTaskStatusManagerForServer(s.GetRequiredService<AgentTaskStatusManager>(), s.GetRequiredService<IRemoteAgentManager>(), s.GetRequiredService<IAgentTasksRepository>(), s.GetRequiredService<ILoggerFactory>().CreateLogger<AgentTaskStatusManagerForServer>()));
        services.AddSingleton<IAgentTasksRepository, AgentTasksRepository>();
        DeploymentManagementIoc.RegisterDeploymentManagementServicesForServer(services);
        DeploymentScenariosIoc.RegisterDeploymentScenariosServicesForServer(services);
        DistributionIoc.RegisterDistributionPackageServices(services);
        
        // Paths resolve relative to the directory of the executing assembly; the null-forgiving
        // operator covers GetDirectoryName returning null for a root or empty path.
        services.AddSingleton<IPathResolver>(s => new PathResolver(Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location)!));
        services.AddSingleton<IAgentDeployerFactory, AgentDeployerFactory>();

        // Transient parsers give each resolving consumer its own instance.
        services.AddTransient<ISatelliteManifestParser, SatelliteManifestParser>();
        services.AddTransient<IPackageParser, PackageParser>();
        
        services.AddSingleton<IAgentHostPackagesRepository, AgentHostPackagesRepository>();
        services.AddSingleton<IAgentPackagesDistributor, AgentPackagesDistributor>();

        services.AddSingleton<AgentProductsManager>();

        services.AddSingleton<IStorageFoldersProvider, StorageFolderProvider>();
    }
}
