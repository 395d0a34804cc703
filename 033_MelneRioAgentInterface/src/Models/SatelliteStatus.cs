namespace MelneRio.Agent.Interface.Models;

/// <summary>
/// The values are explicit, so new states should take new numbers rather than reuse old ones.
/// </summary>
public enum SatelliteStatus
{
    Unknown = 0,
    Idle = 1,
    Initializing = 2,
    Active = 3,
    Inaccessible = 4,
    Stopping = 5,
    Failed = 6,
    Upgrading = 7,
    // The states of the agent's satellite managers that the members above do not cover take new numbers.
    Starting = 8,
    Connecting = 9,
    InstallingDependencies = 10,
}
