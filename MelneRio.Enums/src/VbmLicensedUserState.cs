namespace MelneRio.Enums
{
    /// <summary>
    /// LicensedUserState of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmLicensedUserState
    {
        Licensed = 0,
        New = 1,
        TemporarilyAssigned = 2,
        Exceeded = 3,
    }
}
