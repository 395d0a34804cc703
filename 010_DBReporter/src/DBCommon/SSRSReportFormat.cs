namespace DBCommon
{
    /// <summary>
    /// Export format of a scheduled SSRS report, stored by name (at most 10 characters) in
    /// ReportingTaskSettings.SSRSReportFormat and read back with Enum.Parse. The scheduler
    /// migration (087) moves these names to ReportRenderFormats, renaming RTF to WORD.
    /// </summary>
    public enum SSRSReportFormat
    {
        PDF,
        EXCEL,
        RTF,
        CSV,
        XML
    }
}
