namespace MelneRio.Agent.Interface.Models.AgentTasks;

/// <summary>
/// The values after Deploy are numbered by position, so only append new members.
/// </summary>
public enum EAgentTaskType
{
    Deploy = 0,
    Update,
    Patch,
    Uninstall,
    DeployCertificate,
    // The host's (031) and shell's (044) names for the same task types; Cancel is a type of their own.
    Install = Deploy,
    Installation = Deploy,
    AgentInstall = Deploy,
    AgentUpdate = Update,
    AgentCertificateDeployment = DeployCertificate,
    Cancel = 5,
}
