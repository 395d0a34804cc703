/*
 * Registers the agent-side network connection, status sender, contract publication factory, config
 * provider, work-mode manager and peer-id provider in one DI collection, each as a singleton so
 * every consumer in the container shares one instance.
 */
using Microsoft.Extensions.DependencyInjection;
using MelneRio.Agent.Core.Config;
using MelneRio.Agent.Core.Interfaces;
using MelneRio.Agent.Core.Network;
using MelneRio.Agent.Core.Utils;
using MelneRio.Agent.Interface.Contracts;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Utils;

#nullable enable
namespace MelneRio.Agent.Core;

public static class AgentCoreIoc
{
    public static void RegisterServices(IServiceCollection services)
    {
        services.AddSingleton<IAgentNetworkConnection, AgentNetworkConnection>();
        services.AddSingleton<NetworkPierStatusSender>();

        // The factory is closed over IAgentContract, so anything resolving
        // IVcfContractPublicationFactory gets that generic instance.
        services.AddSingleton<IVcfContractPublicationFactory, VcfContractPublicationFactory<IAgentContract>>();
        services.AddSingleton<IOneAgentConfigProvider, DefaultOneAgentConfigProvider>();
        services.AddSingleton<AgentWorkModeManager>();
        services.AddSingleton<INetworkPeerIdProvider, AgentPeerIdProvider>();
    }
}
