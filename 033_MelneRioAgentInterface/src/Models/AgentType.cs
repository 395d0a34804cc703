namespace MelneRio.Agent.Interface.Models;

/// <summary>
/// Worker is 0 and so the default; reordering these members would change stored values.
/// </summary>
public enum AgentType
{
    Worker,
    Master,
    // The agent host's (031) types for an agent whose info is not known, and for one that has not sent its info
    // yet.
    Unknown,
    Hyperv
}
