namespace MelneRio.Enums
{
    /// <summary>
    /// Power state of a Hyper-V host. Unknown, PoweredOn, PoweredOff and Suspend are the gRPC contract's Unknown,
    /// PoweredOn, PoweredOff and Standby (MelneRio.Proto.HvHostPowerState), Normal and Off are the WMI mapping's
    /// names for the same states; Shutdown is not in the contract, and its stored number is unknown (next free one).
    /// </summary>
    public enum HvHostPowerState
    {
        Unknown = 0,
        PoweredOn = 1,
        PoweredOff = 2,
        Suspend = 3,
        Shutdown = 4,
        Normal = PoweredOn,
        Off = PoweredOff,
    }
}
