/*
 * Immutable deployment settings in one positional record: package names and manifests, working
 * directories, a token lifetime, and polling and check intervals, plus one derived path.
 */
using System.IO;

namespace MelneRio.Agent.Interface.Models.Deployment;

public record AgentDeploymentConfig(
    string DotNetComponentsDirectory,
    string AgentPackageDirectory,
    string AgentMsiPackageName,
    string AgentMsiPackageManifest,
    string AgentMspPackageName,
    string AgentMspPackageManifest,
    int TokenLifetimeHours,
    string RemoteShareDirectory,
    string DeploymentServiceSourceDir,
    string DeploymentDirectory,
    int AgentConnectionPollingIntervalSeconds,
    int AgentConnectionPollingTimeoutMinutes,
    int AgentUpdateRequiredCheckIntervalMinutes,
    int CylenoUpdaterSessionPollingIntervalSeconds)
{
    /// <summary>
    /// Computed on each read, so it always follows DeploymentDirectory; a directory D gives D
    /// joined with a DeploymentService subfolder by the platform separator.
    /// </summary>
    public string DeploymentServiceDeploymentDirectory => Path.Combine(DeploymentDirectory, "DeploymentService");
}
