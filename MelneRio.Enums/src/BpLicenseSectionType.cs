namespace MelneRio.Enums
{
    /// <summary>
    /// What a backup server licence section counts (the collector's SLicenseSection), with the numbers of the gRPC
    /// contract's BpLicenseSectionType (MelneRio.Proto).
    /// </summary>
    public enum BpLicenseSectionType
    {
        Unknown = -1,
        Socket = 0,
        Instance = 1,
        All = 2,
    }
}
