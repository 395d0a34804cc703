/*
 * Contract for obtaining the setup config and handshake token initialization providers.
 */
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Security.Models;

namespace MelneRio.Agent.Service.Configuration.Init;

internal interface IAgentInitialConfigProviderFactory
{
    IAgentInitialConfigProvider<AgentSetupConfig> GetSetupConfigProvider();

    IAgentInitialConfigProvider<HandshakeToken> GetHandshakeTokenProvider();
}
