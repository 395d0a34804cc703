namespace MelneRio.Enums
{
    /// <summary>
    /// Lifecycle status of an agent as the agent host sees it; the numbers are those of its gRPC contract
    /// (MelneRio.Proto.AgentStatus).
    /// </summary>
    public enum AgentStatus
    {
        None = 0,
        NotInstalled = 1,
        Inaccessible = 2,
        Connected = 3,
        Installing = 4,
        Removing = 5,
        AuthorizationFailed = 6,
        InstallationFailed = 7,
        Restarting = 8,
        Updating = 9,
        UpdateFailed = 10,
        // The agent's own name for its state while it has no connection to its host (043's status provider, 031's
        // status changes): the host sees such an agent as inaccessible.
        Disconnected = Inaccessible,
    }
}
