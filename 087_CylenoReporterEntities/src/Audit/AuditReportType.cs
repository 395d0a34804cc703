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

        WebView,

        /// <summary>
        /// Members that 096's report catalog names and no file declares: their stored numbers are unknown, so
        /// they take the next free numbers.
        /// </summary>
        Inventory = 5,
        Workload = 6,
    }
}
