namespace MelneRio.Enums
{
    /// <summary>
    /// What a Windows service's failure to start does; the numbers are those of its gRPC contract
    /// (MelneRio.Proto.HvServiceErrorControl).
    /// </summary>
    public enum HvServiceErrorControl
    {
        Unknown = 0,
        Ignore = 1,
        Normal = 2,
        Severe = 3,
        Critical = 4,
    }
}
