namespace MelneRio.Enums
{
    /// <summary>
    /// Connection state of a Hyper-V host or cluster as the provider (060) reports it. Unknown, Available and
    /// FailedToStart are the gRPC contract's Unknown, Connected and NotResponding (MelneRio.Proto.HvConnectionState);
    /// the provider's stored numbers are not in the tree.
    /// </summary>
    public enum HvConnectionState
    {
        Unknown = 0,
        Available = 1,
        FailedToStart = 2,
    }
}
