/*
 * Describes one report section by type, key and label, all fixed at construction, plus a Top and
 * Left position.
 */
namespace DBReporter.ServerReports
{
    public class SsrsReportSection
    {
        #region Properties

        public double Top { get; set; }
        public double Left { get; set; }
        public string Key { get; }
        public string Label { get; }
        public SsrsReportSectionType SectionType { get; }

        #endregion

        /// <summary>
        /// Top and Left start at zero until assigned.
        /// </summary>
        public SsrsReportSection(SsrsReportSectionType type, string key, string label)
        {
            Key = key;
            SectionType = type;
            Label = label;
        }
    }
}
