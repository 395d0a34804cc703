namespace MelneRio.Agent.Interface.Models;

/// <summary>
/// Worker is 0 and so the default; reordering these members would change stored values.
/// </summary>
public enum AgentType
{
    Worker,
    Master,
    // The host's (031) names: MasterAgent for Master, Unknown for an agent whose info is not known, and Hyperv,
    // the type the host shows for an agent that has not sent its info yet.
    MasterAgent = Master,
    Unknown,
    Hyperv,
    // The shell's (044) names for the agent a data collection service runs on: a worker agent, or the master's
    // own collector satellite.
    WorkerAgent = Worker,
    CollectorSatellite = Master
}
