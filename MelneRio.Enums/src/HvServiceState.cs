namespace MelneRio.Enums
{
    /// <summary>
    /// State of a Windows service on a Hyper-V host or VM; the numbers are those of its gRPC contract
    /// (MelneRio.Proto.HvServiceState).
    /// </summary>
    public enum HvServiceState
    {
        Unknown = 0,
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7,
    }
}
