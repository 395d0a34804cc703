/*
 * Numbers the events a deployment writes to its session log and its progress percentages.
 * TaskLogEvents starts at 1 and each later member takes the next number, so inserting or
 * reordering members renumbers all that follow.
 */
namespace MelneRio.Agent.Deployment.Scenarios.Activities.Tasks.Keys;

/// <summary>
/// The events a deployment reports to its session log (the task log's event numbers).
/// </summary>
public enum TaskLogEvents
{
    /// <summary>
    /// Later members count up from here: GenericTaskCompleted is 2, GenericTaskFailed 3, through
    /// GeneratingHandshakeToken at 31.
    /// </summary>
    GenericTaskStarted = 1,
    GenericTaskCompleted,
    GenericTaskFailed,
    AgentDeploymentStarted,
    AgentDeploymentCompleted,
    AgentDeploymentFailed,
    AgentCertificateDeploymentStarted,
    AgentCertificateDeploymentCompleted,
    AgentCertificateDeploymentFailed,
    DeploymentServiceInstallationStarted,
    DeploymentServiceInstallationCompleted,
    DeploymentServiceInstallationFailed,
    DotNetCoreInstallationStarted,
    DotNetCoreInstallationCompleted,
    DotNetCoreInstallationFailed,
    AspNetCoreInstallationStarted,
    AspNetCoreInstallationCompleted,
    AspNetCoreInstallationFailed,
    DotNetComponentInstallStarted,
    DotNetComponentInstallCompleted,
    DotNetComponentInstallFailed,
    FileUploadStarted,
    FileUploadCompleted,
    FileUploadFailed,
    FileDownloadStarted,
    FileDownloadCompleted,
    FileDownloadFailed,
    UploadUpdaterBundleStarted,
    UploadUpdaterBundleCompleted,
    UploadUpdaterBundleFailed,
    /// <summary>
    /// This is 31; a member added after it takes 32 and shifts no existing number.
    /// </summary>
    GeneratingHandshakeToken
}

/// <summary>
/// Progress points a deployment reports (percent).
/// </summary>
public enum TaskLogProgress
{
    HandshakeTokenGenerated = 10
}
