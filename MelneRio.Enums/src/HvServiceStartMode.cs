namespace MelneRio.Enums
{
    /// <summary>
    /// Start mode of a Windows service; the numbers are those of its gRPC contract (MelneRio.Proto.HvServiceStartMode).
    /// </summary>
    public enum HvServiceStartMode
    {
        Unknown = 0,
        Boot = 1,
        System = 2,
        Auto = 3,
        Manual = 4,
        Disabled = 5,
    }
}
