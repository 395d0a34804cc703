namespace MelneRio.Enums
{
    /// <summary>
    /// State of the agent on a data collection host, as the monitor's settings contract numbers it
    /// (6 and 8 are not used there).
    /// </summary>
    public enum DataCollectionHostAgentStatus
    {
        None = 0,
        NotInstalled = 1,
        Inaccessible = 2,
        Connected = 3,
        Installing = 4,
        Removing = 5,
        InstallationFailed = 7,
        Updating = 9,
        UpdateFailed = 10,
        OnHold = 11,
        Accepted = 12,
        PendingAcceptance = 13,
        Rejected = 14,
    }
}
