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
    // The agent's own names for its satellite managers' states. A process that runs and is connected to the
    // agent is Active, as the satellite reports itself (020's status sender re-announces Active managers as
    // "Started"); the states that Active does not cover take new numbers.
    Started = Active,
    Running = Active,
    Connected = Active,
    // A satellite whose manager has not reported a state yet (043's status provider starts every satellite so).
    NotInitiated = Unknown,
    Starting = 8,
    Connecting = 9,
    InstallingDependencies = 10,
}
