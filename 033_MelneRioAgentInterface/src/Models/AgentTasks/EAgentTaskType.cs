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
    // The agent host's (031) cancellation task.
    Cancel,
}
