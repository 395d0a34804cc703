namespace MelneRio.Enums
{
    /// <summary>
    /// A power action asked of a VM. Start, PowerOff, Reset, Reboot, Suspended and Shutdown are the gRPC contract's
    /// PowerOn, PowerOff, Reset, Reboot, Suspend and ShutdownGuest (MelneRio.Proto.VmPowerManagementPurpose);
    /// PlannedFailOver is not in the contract, and its stored number is unknown (the next free one).
    /// </summary>
    public enum VmPowerManagementPurpose
    {
        Start = 1,
        PowerOff = 2,
        Reset = 3,
        Reboot = 4,
        Suspended = 5,
        Shutdown = 6,
        PlannedFailOver = 7,
    }
}
