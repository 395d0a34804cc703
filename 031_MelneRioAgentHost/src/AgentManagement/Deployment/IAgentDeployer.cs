/*
 * Declares how agent deployment is requested. A deployer exposes a single Start call that returns
 * a Guid, and a factory produces one deployer per scenario. Remote Windows creators take both
 * deployment and service credentials, and local creators take only the host name. The remote Linux
 * creator also needs an identity-service port, certificate thumbprints and a package version.
 */
using MelneRio.Agent.Interface.Models;
using MelneRio.Agent.Interface.Models.Deployment;

namespace MelneRio.Agent.Host.AgentManagement.Deployment;

/// <summary>
/// Module for agent deployment that incapsulates segregation by OS type (Windows / Linux)
/// </summary>
internal interface IAgentDeployer
{
    /// <summary>
    /// Starts the deployment process
    /// </summary>
    /// <returns>Agent task ID</returns>
    Guid Start();
}

/// <summary>
/// Windows creators cover remote install, remote update, local update and local patch; Linux
/// creators cover remote install and local update.
/// </summary>
internal interface IAgentDeployerFactory
{
    IAgentDeployer CreateForRemoteInstallOnWindows(AgentId agentId,
        AgentInstanceId instanceId,
        AgentType agentType,
        string hostName,
        Credential deploymentCredentials,
        Credential agentServiceCredentials);

    IAgentDeployer CreateForRemoteUpdateOnWindows(AgentId agentId,
        AgentInstanceId instanceId,
        AgentType agentType,
        string hostName,
        Credential deploymentCredentials,
        Credential agentServiceCredentials);

    IAgentDeployer CreateForLocalUpdateOnWindows(AgentId agentId,
        AgentInstanceId instanceId,
        AgentType agentType,
        string hostName);

    IAgentDeployer CreateForLocalPatchOnWindows(AgentId agentId,
        AgentInstanceId instanceId,
        AgentType agentType,
        string hostName);

    IAgentDeployer CreateForRemoteInstallOnLinux(AgentId agentId,
        AgentInstanceId instanceId,
        AgentType agentType,
        string hostName,
        Credential credentials,
        int? idsPort,
        string idsCertificateThumbprint,
        string updaterCertificateThumbprint,
        Version agentPackageVersion);

    IAgentDeployer CreateForLocalUpdateOnLinux(AgentId agentId,
        AgentInstanceId instanceId,
        AgentType agentType,
        string hostName);

    /// <summary>
    /// Needs only the agent and instance ids, with no host name or credentials.
    /// </summary>
    IAgentDeployer CreateUninstaller(AgentId agentId, AgentInstanceId instanceId);
}
