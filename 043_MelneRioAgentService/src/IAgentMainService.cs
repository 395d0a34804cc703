using Microsoft.Extensions.Hosting;

namespace MelneRio.Agent.Service;

/// <summary>
/// The agent's main hosted service: the normal run (AgentMainService) or the unregistration run
/// (AgentUnregistrationService). The removal manager stops it before the agent is uninstalled.
/// </summary>
public interface IAgentMainService : IHostedService
{
}
