/*
 * Registers the deployment management services in a Microsoft dependency-injection container.
 * There is one entry point for the server and one for the agent, and both add the same private set
 * of singletons first. Several services are built by factory lambdas so they can receive the
 * Cyleno ILogger from GetLogger, which wraps a Microsoft ILogger made by ILoggerFactory.
 * Registrations are resolved only when first requested, so their order here does not matter:
 * ActivityFactory depends on IActivityResultComposerFactory even though that is registered after
 * it. Every registration is a singleton, so each lambda runs at most once per built provider.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Abstract.Logger;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Core;
using Cyleno.Deployment.Implementation.TaskExecutionContext;
using MelneRio.Agent.Deployment.Management.ActivityResults;
using MelneRio.Agent.Deployment.Management.Cancellation;
using MelneRio.Agent.Deployment.Management.Repositories;
using MelneRio.Agent.Deployment.Management.Sessions;
using MelneRio.Agent.Deployment.Management.TaskManagement;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.HostInterfaces;
using Cyleno.Deployment.Implementation.Core.ResourcePool;
using ILogger = Cyleno.Deployment.Abstract.Logger.ILogger;
using MelneRio.Agent.Deployment.Management.Serialization;

namespace MelneRio.Agent.Deployment.Management;

public static class DeploymentManagementIoc
{
    /// <summary>
    /// Server variant: DeploymentSessionLogger is exposed through IDeploymentSessionLogger, so
    /// consumers can depend on the interface.
    /// </summary>
    public static IServiceCollection RegisterDeploymentManagementServicesForServer(this IServiceCollection services)
    {
        return services
            .RegisterDeploymentManagementServices()
            .AddSingleton<IDeploymentSessionManager, DeploymentSessionManager>()
            .AddSingleton<IDeploymentSessionLogManager, DeploymentSessionLogManager>()
            .AddSingleton<IDeploymentSessionLogger, DeploymentSessionLogger>();
    }

    /// <summary>
    /// Agent variant: DeploymentSessionLogger is registered only under its concrete type, so here
    /// it resolves only when requested as DeploymentSessionLogger.
    /// </summary>
    public static IServiceCollection RegisterDeploymentManagementServicesForAgent(this IServiceCollection services)
    {
        return services
            .RegisterDeploymentManagementServices()
            .AddSingleton<IDeploymentSessionManager, DeploymentSessionManager>()
            .AddSingleton<IDeploymentSessionLogManager, DeploymentSessionLogManager>()
            .AddSingleton<DeploymentSessionLogger>();
    }

    private static IServiceCollection RegisterDeploymentManagementServices(this IServiceCollection services)
    {
        services.AddSingleton<ITaskRepository, TaskRepository>();
        services.AddSingleton<IActivityParameterRepository, ActivityParametersRepository>();
        services.AddSingleton<IActivityCancellationTokenProvider, ActivityCancellationTokenProvider>();
        services.AddSingleton<IActivityHandleRepository, ActivityHandleRepository>();

        services.AddSingleton<IResourceHandlerRepository, ResourceHandlerRepository>();
        // The dependencies are passed explicitly because the store takes the adapted Cyleno
        // ILogger rather than an injected Microsoft logger; GetRequiredService throws if the
        // provider has no registration for a requested type.
        services.AddSingleton<IActivityHandleStore, ActivityHandleStore>(sp => new ActivityHandleStore(
            sp.GetRequiredService<ISharedResourcePool>(),
            sp.GetRequiredService<IActivityHandleRepository>(),
            GetLogger<ActivityHandleStore>(sp)));

        services.AddSingleton<ITaskContextFactory, TaskContextFactory>();

        services.AddSingleton<IScopeFactory, ScopeFactory>();
        // Same pattern as ActivityHandleStore: container dependencies plus an adapted logger
        // categorised by TaskExecutorFactory.
        services.AddSingleton<ITaskExecutorFactory, TaskExecutorFactory>(sp => new TaskExecutorFactory(
            sp.GetRequiredService<IActionTaskFactory>(),
            sp.GetRequiredService<IActivityCancellationTokenProvider>(),
            GetLogger<TaskExecutorFactory>(sp)));

        services.AddSingleton<IActivityFactory, ActivityFactory>(sp => new ActivityFactory(
            sp.GetRequiredService<ITaskContextFactory>(),
            sp.GetRequiredService<ITaskExecutorFactory>(),
            sp.GetRequiredService<IScopeFactory>(),
            sp.GetRequiredService<IActivityResultComposerFactory>(),
            GetLogger<ActivityFactory>(sp)
        ));

        services.AddSingleton<IActivityResultComposerFactory, ActivityResultComposerFactory>();
        services.AddSingleton<IActivityResultAcceptor, ActivityResultAcceptor>();

        services.AddSingleton<IActivityExecutorFactory, ActivityExecutorFactory>(sp => new ActivityExecutorFactory(
            sp.GetRequiredService<ITaskRepository>(),
            sp.GetRequiredService<IActivityHandleStore>(),
            sp.GetRequiredService<IActivityParameterRepository>(),
            sp.GetRequiredService<IActivityResultAcceptor>(),
            GetLogger<ActivityExecutorFactory>(sp)
        ));

        // TaskBroker is registered under its concrete type, which is the type
        // TaskManagementService takes in its constructor.
        services.AddSingleton<TaskBroker>(sp => new TaskBroker(
            sp.GetRequiredService<IActivityParameterRepository>(),
            sp.GetRequiredService<IActivityFactory>(),
            sp.GetRequiredService<IActivityExecutorFactory>(),
            sp.GetRequiredService<IHandlerProvider>(),
            GetLogger<TaskBroker>(sp)));

        services.AddSingleton<ITaskManagementService, TaskManagementService>();
        services.AddSingleton<IAgentTaskManager, AgentTaskManager>();
        services.AddSingleton<ISerializerProvider, SerializerProvider>();

        return services;
    }

    /// <summary>
    /// Creates a logger categorised by T and adapts it to the Cyleno ILogger that the deployment
    /// implementation classes expect; each call builds a new adapter.
    /// </summary>
    private static ILogger GetLogger<T>(IServiceProvider sp)
    {
        return new DeploymentLoggerAdapter(sp.GetRequiredService<ILoggerFactory>()
            .CreateLogger<T>());
    }
}
