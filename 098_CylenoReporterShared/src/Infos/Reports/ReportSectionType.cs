namespace Cyleno.Reporter.Shared.Infos.Reports
{
    /// <summary>
    /// Reprot section type
    /// </summary>
    public enum ReportSectionType
    {
        /// <summary>
        /// Mixed
        /// </summary>
        Mixed = 0,
        /// <summary>
        /// Graph view
        /// </summary>
        Chart = 1,
        /// <summary>
        /// Table view
        /// </summary>
        Tablix = 2
    }
}
