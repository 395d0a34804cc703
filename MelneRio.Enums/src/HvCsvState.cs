namespace MelneRio.Enums
{
    /// <summary>
    /// State of a cluster shared volume; RunningOk is the gRPC contract's Online (MelneRio.Proto.HvCsvState).
    /// </summary>
    public enum HvCsvState
    {
        Unknown = 0,
        RunningOk = 2,
    }
}
