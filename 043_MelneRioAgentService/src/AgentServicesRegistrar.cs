/*
 * Extension methods that register the agent's main hosted service and its removal components in
 * the dependency-injection container. RegisterMainService chooses the unregistration service or
 * the normal AgentMainService from the command-line arguments. RegisterAgentRemovalServices adds
 * the removal hosted service and manager, an OS-specific uninstaller, and on Linux the updater
 * client services.
 */
#nullable enable
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using MelneRio.Agent.Core;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Deployment.Updater;
using MelneRio.Agent.Deployment.Updater.GrpcClients.Interfaces;
using MelneRio.Agent.Http.Interfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Utils;
using MelneRio.Agent.Security.IdentityService.Interfaces;
using MelneRio.Agent.Service.Removal;

namespace MelneRio.Agent.Service;

internal static class AgentServicesRegistrar
{

    internal static IServiceCollection RegisterMainService(this IServiceCollection services, string[] args)
    {
        // Matches only when the first argument is exactly "unregister" (case-sensitive), e.g.
        // ["unregister", "x"]. An empty or null array takes the normal branch.
        if (args is not [] and ["unregister", ..])
        {
            services.AddSingleton<IAgentRemovalObserver, AgentRemovalObserverForUnregister>();

            services.AddSingleton<IAgentMainService, AgentUnregistrationService>();
            // The hosted service is resolved from the same singleton, so the instance the host
            // runs is the one injected wherever IAgentMainService is requested.
            services.AddHostedService<IAgentMainService>(s => s.GetRequiredService<IAgentMainService>());
            
            return services;
        }


        services.AddSingleton<IAgentRemovalObserver, AgentRemovalObserver>();

        services.AddSingleton<IAgentMainService, AgentMainService>();
        // The same singleton forwarding applies here, so AgentMainService is one instance shared
        // by the host and its consumers.
        services.AddHostedService<IAgentMainService>(s => s.GetRequiredService<IAgentMainService>());

        return services;
    }

    internal static IServiceCollection RegisterAgentRemovalServices(this IServiceCollection services)
    {
        if (OsTypeResolver.GetOsType() == OsTypeEnum.Linux)
        {
            // Updater client registration happens only on Linux.
            CylenoUpdaterClientIoc.RegisterCylenoUpdaterServices(services);
        }
        
        return services.AddHostedService<AgentRemovalService>()
            .AddSingleton<IAgentRemovalManager, AgentRemovalManager>()
            .AddSingleton(GetAgentUninstaller);
    }

    private static IAgentUninstaller GetAgentUninstaller(IServiceProvider sp)
    {
        var loggerFactory = sp.GetRequiredService<ILoggerFactory>();
        var osType = OsTypeResolver.GetOsType();

        // Windows and Linux each get their own uninstaller with different dependencies. Any other
        // OS type throws ArgumentOutOfRangeException when the uninstaller is first resolved.
        return osType switch
        {
            OsTypeEnum.Windows => new WindowsAgentUninstaller(
                sp.GetRequiredService<IOneAgentConfigProvider>(),
                loggerFactory.CreateLogger<WindowsAgentUninstaller>()),

            OsTypeEnum.Linux => new LinuxAgentUninstaller(
                sp.GetRequiredService<IHostApplicationLifetime>(),
                sp.GetRequiredService<IHttpClientProvider>(),
                sp.GetRequiredService<IIdentityServiceClientFactory>(),
                loggerFactory.CreateLogger<LinuxAgentUninstaller>()),

            _ => throw new ArgumentOutOfRangeException(nameof(osType), osType, null)
        };
    }
}
