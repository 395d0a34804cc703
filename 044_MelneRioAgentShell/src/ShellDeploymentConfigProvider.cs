using Microsoft.Extensions.Configuration;
using MelneRio.Agent.Configuration;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Shell;

/// <summary>
/// The deployment settings from the "AgentDeployment" and "DeploymentTaskBroker" sections of the host's
/// configuration, read on each call.
/// </summary>
internal class ShellDeploymentConfigProvider : IDeploymentConfigProvider
{
    private readonly IAgentConfigurationManager _configuration;

    public ShellDeploymentConfigProvider(IAgentConfigurationManager configuration)
    {
        _configuration = configuration;
    }

    public DeploymentTaskBrokerConfig GetDeploymentTaskBrokerConfig()
    {
        // A missing or empty section throws instead of yielding default settings.
        return _configuration.GetSection("DeploymentTaskBroker").Get<DeploymentTaskBrokerConfig>()
               ?? throw new InvalidOperationException("The DeploymentTaskBroker settings are missing");
    }

    public AgentDeploymentConfig GetAgentDeploymentConfig()
    {
        return _configuration.GetSection("AgentDeployment").Get<AgentDeploymentConfig>()
               ?? throw new InvalidOperationException("The AgentDeployment settings are missing");
    }
}
