namespace MelneRio.Enums
{
    /// <summary>
    /// The licence package of a backup server licence section (the collector's SLicenseSection), with the numbers of
    /// the gRPC contract's BpLicenseSectionPackage (MelneRio.Proto).
    /// </summary>
    public enum BpLicenseSectionPackage
    {
        Unknown = -1,
        None = 0,
        Starter = 1,
        Essentials = 2,
        Backup = 3,
        One = 4,
        Suite = 5,
        Foundation = 6,
        Advanced = 7,
        Premium = 8,
    }
}
