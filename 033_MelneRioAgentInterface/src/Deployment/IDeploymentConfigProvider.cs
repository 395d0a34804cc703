/*
 * Declares a provider of two deployment configurations: one for the task broker and one for agent
 * deployment.
 */
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Interface.Deployment;

public interface IDeploymentConfigProvider
{
    DeploymentTaskBrokerConfig GetDeploymentTaskBrokerConfig();

    AgentDeploymentConfig GetAgentDeploymentConfig();
}
