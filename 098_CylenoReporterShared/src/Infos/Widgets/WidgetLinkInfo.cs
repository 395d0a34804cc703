namespace Cyleno.Reporter.Shared.Infos.Widgets
{
    /// <summary>
    /// A link points to a single report through LinkToReportInfo, or to combined reports by tag
    /// through LinkToReportTagInfo. IsActive holds the link state.
    /// </summary>
    public class WidgetLinkInfo
    {
        /// <summary>
        /// Link Name
        /// </summary>
        public string LinkName { get; set; }

        /// <summary>
        /// Link State
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Info about to which report to link
        /// </summary>
        public LinkToReportInfo LinkToReportInfo { get; set; }

        /// <summary>
        /// Info for combined reports
        /// </summary>
        public LinkToReportTagInfo LinkToReportTagInfo { get; set; }
    }
}
