/*
 * Starts certificate deployment for an agent and lets at most one such task run per agent through
 * this manager. Under a lock, it asks the task manager whether a DeployCertificate task is already
 * running for the agent. If one is, it returns that task's id. Otherwise it creates a new deployer
 * with the current deployment config and starts it.
 */
using Cyleno.Deployment.Abstract;
using MelneRio.Agent.Interface.Deployment;
using MelneRio.Agent.Interface.HostInterfaces;
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.AgentTasks;

namespace MelneRio.Agent.Host.AgentManagement.Deployment;

internal class AgentCertificateDeploymentManager : IAgentCertificateDeploymentManager
{
    private readonly object _lock = new object();
    private readonly IAgentTaskManager _agentTaskManager;
    private readonly IDeploymentConfigProvider _deploymentConfigProvider;
    private readonly IActivityParameterRepository _activityParameterRepository;

    public AgentCertificateDeploymentManager(
        IAgentTaskManager agentTaskManager,
        IDeploymentConfigProvider deploymentConfigProvider,
        IActivityParameterRepository activityParameterRepository)
    {
        _agentTaskManager = agentTaskManager;
        _deploymentConfigProvider = deploymentConfigProvider;
        _activityParameterRepository = activityParameterRepository;
    }

    public Guid StartAgentCertificateDeployment(AgentId agentId, AgentInstanceId instanceId, string hostName)
    {
        // The lock makes the running-task check and the start one step, so two callers of this
        // instance cannot both see no task and start two.
        lock (_lock)
        {
            // The check uses only the agent id, so a running task is reused even when a caller
            // passes a different instance or host.
            if (_agentTaskManager.AgentTaskRunning(agentId, EAgentTaskType.DeployCertificate, out Guid? taskId))
            {
                return taskId!.Value;
            }

            IAgentDeployer newAgentCertificateDeployer = CreateAgentCertificateDeployer(agentId, instanceId, hostName);
            return newAgentCertificateDeployer.Start();
        }
    }

    /// <summary>
    /// Reads the deployment config again for each new deployer, so config changes apply to the next
    /// deployment.
    /// </summary>
    private IAgentDeployer CreateAgentCertificateDeployer(AgentId agentId, AgentInstanceId instanceId, string hostName)
    {
        return new AgentCertificateDeployer(
            agentId,
            instanceId,
            hostName,
            EAgentTaskType.DeployCertificate,
            _agentTaskManager,
            _deploymentConfigProvider.GetAgentDeploymentConfig(),
            _activityParameterRepository);
    }
}
