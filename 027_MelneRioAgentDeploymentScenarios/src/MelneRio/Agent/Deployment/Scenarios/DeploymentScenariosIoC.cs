/*
 * Registers the deployment-scenario services in a Microsoft.Extensions.DependencyInjection
 * container, with one entry point for the server and one for the agent. Both entry points first
 * call the shared private registration. Each then adds its own transport factory and a handler
 * provider whose updater handlers are registered for that role. Every registration is a singleton,
 * so the RequestPoolManager, the task factories and the shared resource pool are each built once
 * per container and shared. The pool's factory lambda resolves IHandlerProvider only when the pool
 * is first requested, so the pool can be registered before the role-specific provider is added.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using Cyleno.Deployment.Abstract;
using Cyleno.Deployment.Abstract.Logger;
using Cyleno.Deployment.Implementation;
using Cyleno.Deployment.Implementation.Core.ResourcePool;
using Cyleno.Deployment.Implementation.DeploymentTransport;
using Cyleno.Deployment.Implementation.TaskLog;
using MelneRio.Agent.Deployment.Scenarios.Activities.Logging;
using MelneRio.Agent.Deployment.Scenarios.Activities.SharedResources;
using MelneRio.Agent.Deployment.Scenarios.Activities.Tasks;
using MelneRio.Agent.Deployment.Scenarios.Activities.Transport;
using MelneRio.Agent.Deployment.Updater;
using MelneRio.Agent.Http.Interfaces;
using MelneRio.Agent.Interface;
using MelneRio.Agent.Security.IdentityService.Interfaces;

namespace MelneRio.Agent.Deployment.Scenarios
{
    public static class DeploymentScenariosIoc
    {
        /// <summary>
        /// Server setup. Calling both this and the agent variant on one collection registers
        /// IDeploymentTransportFactory and IHandlerProvider twice, and resolving a single instance
        /// returns the last registration.
        /// </summary>
        public static IServiceCollection RegisterDeploymentScenariosServicesForServer(this IServiceCollection services)
        {
            return services.RegisterDeploymentScenariosServices()
                .AddSingleton<IDeploymentTransportFactory, DeploymentTransportFactoryForServer>()
                .AddSingleton<IHandlerProvider>(sp =>
                {
                    // The provider itself gets a Cyleno logger through GetLogger, while the
                    // updater handlers below receive a plain Microsoft logger of the same
                    // category.
                    var handlerProvider = new SharedResourceHandlerProvider(GetLogger<SharedResourceHandlerProvider>(sp));
                    // The RequestPoolManager resolved here is the same singleton the shared
                    // resource pool receives, so the handlers and the pool share one instance.
                    handlerProvider.RegisterCylenoUpdaterHandlersForServer(
                        sp.GetRequiredService<RequestPoolManager>(),
                        sp.GetRequiredService<IResourceHandlerRepository>(),
                        sp.GetRequiredService<IHttpClientProvider>(),
                        sp.GetRequiredService<IIdentityServiceClientFactory>(),
                        sp.GetRequiredService<ILoggerFactory>().CreateLogger<SharedResourceHandlerProvider>());
                    return handlerProvider;
                });
        }
        
        public static IServiceCollection RegisterDeploymentScenariosServicesForAgent(this IServiceCollection services)
        {
            return services.RegisterDeploymentScenariosServices()
                .AddSingleton<IDeploymentTransportFactory, DeploymentTransportFactoryForAgent>()
                .AddSingleton<IHandlerProvider>(sp =>
                {
                    var handlerProvider = new SharedResourceHandlerProvider(GetLogger<SharedResourceHandlerProvider>(sp));
                    // Same as the server path, except that the updater handlers are registered for
                    // the agent role.
                    handlerProvider.RegisterCylenoUpdaterHandlersForAgent(
                        sp.GetRequiredService<RequestPoolManager>(),
                        sp.GetRequiredService<IResourceHandlerRepository>(),
                        sp.GetRequiredService<IHttpClientProvider>(),
                        sp.GetRequiredService<IIdentityServiceClientFactory>(),
                        sp.GetRequiredService<ILoggerFactory>().CreateLogger<SharedResourceHandlerProvider>());
                    return handlerProvider;
                });
        }
        
        private static IServiceCollection RegisterDeploymentScenariosServices(this IServiceCollection services)
        {
            services.AddSingleton<IDeployTaskLogFactory, DeployTaskLogFactory>();
            // Built by hand because it needs LoopInterval and an adapted logger, neither of which
            // the container can supply on its own.
            services.AddSingleton(sp => new RequestPoolManager(LoopInterval, GetLogger<RequestPoolManager>(sp)));
            services.AddSingleton(sp => new CommonTaskFactory(GetLogger<CommonTaskFactory>(sp)));
            services.AddSingleton<CommonAgentTasksFactory>();
            services.AddSingleton<WindowsAgentTasksFactory>();
            services.AddSingleton<LinuxAgentTaskFactory>();
            // The composite receives the four concrete factories in a fixed order: common, common
            // agent, Windows, Linux. The concrete types are registered under their own types, not
            // as IActionTaskFactory, so resolving IActionTaskFactory yields only this composite.
            services.AddSingleton<IActionTaskFactory>(sp => new ActionTaskFactory(new IActionTaskFactory[]
            {
                sp.GetRequiredService<CommonTaskFactory>(),
                sp.GetRequiredService<CommonAgentTasksFactory>(),
                sp.GetRequiredService<WindowsAgentTasksFactory>(),
                sp.GetRequiredService<LinuxAgentTaskFactory>()
            }));
            services.AddSingleton<IResourceTypeProvider, ResourceTypeProvider>();
            services.AddSingleton<ISharedResourcePool>(sp => 
                new SharedResourcePool(
                    sp.GetRequiredService<IHandlerProvider>(),
                    sp.GetRequiredService<RequestPoolManager>(),
                    sp.GetRequiredService<IResourceTypeProvider>(),
                    GetLogger<SharedResourcePool>(sp)));
            
            // Updater services are part of the shared set, so both roles get them.
            services.RegisterCylenoUpdaterServices();
            return services;
        }
        
        /// <summary>
        /// Fixed 10-second period given to RequestPoolManager; being static readonly, it cannot
        /// change at run time.
        /// </summary>
        private static readonly TimeSpan LoopInterval = TimeSpan.FromSeconds(10);
        
        /// <summary>
        /// The full name is needed because Microsoft.Extensions.Logging.ILogger is also in scope.
        /// The adapter wraps a Microsoft logger of category T so that Cyleno types expecting their
        /// own logger interface write through the host's logging.
        /// </summary>
        private static Cyleno.Deployment.Abstract.Logger.ILogger GetLogger<T>(IServiceProvider sp)
        {
            return new DeploymentLoggerAdapter(sp.GetRequiredService<ILoggerFactory>().CreateLogger<T>());
        }
    }
}
