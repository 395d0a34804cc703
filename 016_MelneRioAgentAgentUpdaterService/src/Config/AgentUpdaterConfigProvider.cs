/*
 * Builds the deployment task broker settings from the updater service options. Only the polling
 * interval is passed on, and it defaults to 10 seconds.
 */
using Microsoft.Extensions.Options;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.AgentUpdaterService.Config;

internal class AgentUpdaterConfigProvider : IDeploymentConfigProvider
{
    private readonly IOptions<AgentUpdaterServiceConfig> _options;

    public AgentUpdaterConfigProvider(IOptions<AgentUpdaterServiceConfig> options)
    {
        _options = options;
    }

    public DeploymentTaskBrokerConfig GetDeploymentTaskBrokerConfig()
    {
        // `_options.Value` is read on every call, so each call returns a new config object.
        return new DeploymentTaskBrokerConfig(_options.Value.TaskBrokerPollingInterval);
    }
}
