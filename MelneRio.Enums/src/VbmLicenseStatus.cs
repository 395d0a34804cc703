namespace MelneRio.Enums
{
    /// <summary>
    /// LicenseStatus of the Vbm backup server as the Vbm collector (MelneRio.Collector.Vbm) stores it, converted from the
    /// server's REST enums by its EnumConverter. No file fixes the numbers.
    /// </summary>
    public enum VbmLicenseStatus
    {
        Valid = 0,
        Expired = 1,
    }
}
