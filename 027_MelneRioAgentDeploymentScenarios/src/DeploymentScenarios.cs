namespace MelneRio.Agent.Deployment.Scenarios;

/// <summary>
/// The deployment scenarios; an activity carries its scenario as its task type.
/// </summary>
public enum DeploymentScenarios
{
    InstallLinuxAgent = 1,
    UpdateLinuxAgent = 2,
    UpdateWindowsAgentV12 = 3,
    UpdateWindowsAgentV13 = 4,
    DeployAgentCertificate = 5
}
