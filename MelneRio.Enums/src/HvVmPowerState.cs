namespace MelneRio.Enums
{
    /// <summary>
    /// Power state of a Hyper-V VM as the provider (060) maps WMI's EnabledState. Started, Stopped, Suspended,
    /// Starting, Snapshotting, SavingState and Stopping are the gRPC contract's Enabled, Disabled, Suspended,
    /// Starting, Snapshotting, Saving and Stopping (MelneRio.Proto.HvVmPowerState); ShuttingDown, NotRunning and
    /// Suspending are not in the contract, and their stored numbers are unknown (the next free ones).
    /// </summary>
    public enum HvVmPowerState
    {
        Unknown = 0,
        Started = 1,
        Stopped = 2,
        Suspended = 4,
        Starting = 5,
        Snapshotting = 6,
        SavingState = 7,
        Stopping = 8,
        ShuttingDown = 11,
        NotRunning = 12,
        Suspending = 13,
    }
}
