namespace MelneRio.Enums
{
    /// <summary>
    /// Whether a Hyper-V cluster keeps its failover reserve; the numbers are those of its gRPC contract
    /// (MelneRio.Proto.HvClusterReserveState: Unknown, Ok, Overcommitted).
    /// </summary>
    public enum HvClusterReserveState
    {
        Unknown = 0,
        OK = 1,
        Over = 2,
    }
}
