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
        /// <summary>
        /// Other spellings of the members above that 096's web-view generation uses (aliases), and a member
        /// that no file declares: its stored number is unknown, so it takes the next free number.
        /// </summary>
        Awaiting = 5,
    }
}
