namespace MelneRio.Enums
{
    /// <summary>
    /// Power state of a vCloud vApp; the numbers are those of its gRPC contract (MelneRio.Proto.VcdVappPowerState:
    /// Unknown, PoweredOn, PoweredOff, Suspended, PartiallyRunning, InconsistentState).
    /// </summary>
    public enum VcdVappPowerState
    {
        NONE = 0,
        POWERED_ON = 1,
        POWERED_OFF = 2,
        SUSPENDED = 3,
        MIXED = 4,
        INCONSISTENT_STATE = 5,
    }
}
