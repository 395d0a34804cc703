namespace Cyleno.Reporter.Shared.Infos.WebView.Generation
{
    public enum ReportGenerationStatus
    {
        /// <summary>
        /// Values after None = 0 follow declaration order, so Completed is 4; add new members at
        /// the end.
        /// </summary>
        None = 0,
        Failed,
        InProgress,
        Cancelled,
        Completed,
    }
}
