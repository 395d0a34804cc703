/*
 * Builds the dependency-injection registrations for three roles (satellite, agent and server) by
 * chaining private helpers onto an IServiceCollection and returning it. Each role starts from the
 * certificate store, whose implementation and lifetime are picked by the operating system at
 * registration time. The agent and server add host-info lookup through the common helper. The
 * server and satellite add the encryption key services. The server also registers the certificate
 * repository, validation, login and deployment services.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Security.Certificates;
using MelneRio.Agent.Security.Certificates.Storage;
using MelneRio.Agent.Security.Certificates.Validation;
using MelneRio.Agent.Security.Certificates.Deployment;
using MelneRio.Agent.Security.Config;
using MelneRio.Agent.Security.Encryption;
using MelneRio.Agent.Security.Interfaces;
using MelneRio.Agent.Security.Login;
using System.Runtime.InteropServices;

namespace MelneRio.Agent.Security;

public static class AgentSecurityIoc
{
    public static IServiceCollection RegisterSecurityServicesForSatellite(this IServiceCollection services)
    {
        // The satellite gets the certificate store and encryption services, with no host-info
        // provider or validation callback.
        return services.RegisterCertificateStore().AddSingleton<EncryptionCertificateManager>().RegisterEncryptionServices();
    }

    public static IServiceCollection RegisterSecurityServicesForAgent(this IServiceCollection services)
    {
        return services.RegisterCommonServices().AddSingleton<ICertificateValidationCallbackProvider, AgentCertificateValidationCallbackProvider>();
    }

    public static IServiceCollection RegisterSecurityServicesForServer(IServiceCollection services)
    {
        return services.RegisterCommonServices().AddSingleton<ICertificatesRepository, ServerCertificateRepository>()
            .AddSingleton<ServerCertificateManager>()
            .AddSingleton<IServerCertificateManager>((IServiceProvider s) => s.GetRequiredService<ServerCertificateManager>())
            .AddSingleton<ICertificateManager>((IServiceProvider s) => s.GetRequiredService<ServerCertificateManager>())
            .AddSingleton<IServerCertificateValidationCallbackProvider, ServerCertificateValidationCallbackProvider>()
            .AddSingleton<IAgentLoginManager, AgentLoginManager>()
            .RegisterCertificateDeploymentServices()
            .RegisterEncryptionServices();
    }

    private static IServiceCollection RegisterCommonServices(this IServiceCollection services)
    {
        return services.RegisterCertificateStore().AddSingleton<IAgentHostInfoProvider, AgentHostRegistryInfoProvider>();
    }

    private static IServiceCollection RegisterCertificateDeploymentServices(this IServiceCollection services)
    {
        return services.AddSingleton<IAgentCertificateFactory, AgentCertificateFactory>();
    }

    private static IServiceCollection RegisterCertificateStore(this IServiceCollection services)
    {
        // The platform check runs once, when services are registered, not when they are resolved.
        // On Windows each resolution of ICertificateStore creates a new WinCertificateStore;
        // elsewhere one LinuxCertificateStore is shared for the container's life.
        if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
        {
            services.AddTransient<ICertificateStore, WinCertificateStore>();
        }
        else
        {
            services.AddSingleton<ICertificateStore, LinuxCertificateStore>();
        }

        return services;
    }

    private static IServiceCollection RegisterEncryptionServices(this IServiceCollection services)
    {
        return services.AddSingleton<IEncryptionKeyGenerator, EncryptionKeyGenerator>()
            .AddSingleton<EncryptionCertificateManager>()
            .AddSingleton<EncryptionKeyEncryptedWithCertificateProvider>()
            .AddSingleton<IEncryptionKeyProvider, CachedEncryptionKeyProvider>((IServiceProvider sp) => new CachedEncryptionKeyProvider(sp.GetRequiredService<EncryptionKeyEncryptedWithCertificateProvider>()));
    }
}
