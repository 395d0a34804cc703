namespace MelneRio.Enums
{
    /// <summary>
    /// State of a licence usage report (MelneRio.Proto.LicenseUsageReportStatus).
    /// </summary>
    public enum LicenseUsageReportStatus
    {
        Draft = 0,
        Approved = 1,
    }
}
