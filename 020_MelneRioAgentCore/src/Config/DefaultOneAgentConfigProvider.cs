/*
 * Passes OneAgentConfig reads and saves straight through to IAgentConfigurationManager, giving
 * ReconnectManager a place to persist its retry state.
 */
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Core.Interfaces;

namespace MelneRio.Agent.Core.Config;

internal class DefaultOneAgentConfigProvider : IOneAgentConfigProvider
{
    private readonly IAgentConfigurationManager _configManager;

    public DefaultOneAgentConfigProvider(IAgentConfigurationManager configManager)
    {
        _configManager = configManager;
    }

    public OneAgentConfig GetAgentConfig()
    {
        return _configManager.Get<OneAgentConfig>();
    }

    public void SaveConfig(OneAgentConfig config)
    {
        _configManager.SaveConfig(config);
    }
}
