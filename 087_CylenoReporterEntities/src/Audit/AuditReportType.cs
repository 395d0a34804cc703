namespace Cyleno.Reporter.Entities.Audit
{
    /// <summary>
    /// Stored as its integer value, so members must not be reordered.
    /// </summary>
    public enum AuditReportType
    {
        Unknown,

        Offline,

        Normal,

        ReportBuilder,

        WebView
    }
}
