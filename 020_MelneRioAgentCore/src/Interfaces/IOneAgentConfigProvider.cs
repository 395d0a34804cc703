/*
 * Declares reading and saving of the agent configuration object.
 */
namespace MelneRio.Agent.Core.Interfaces;

public interface IOneAgentConfigProvider
{
    OneAgentConfig GetAgentConfig();

    void SaveConfig(OneAgentConfig config);
}
