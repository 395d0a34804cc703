/*
 * Extends SsrsReportDefinition with the tags, monitor links and dashboard chart rows of a report
 * being installed; all three lists start empty.
 */
using DBReporter.DataObjects;
using DBReporter.RS;
using System.Collections.Generic;

namespace DBReporter.Extension_Module
{
    public class SsrsReportDefinitionInstallation : SsrsReportDefinition
    {
        public byte? ObjectType { get; set; }

        public List<rs_ReportTagListRow> ReportTags { get; set; }

        public List<MonitorLinkEntry> MonitorLinks { get; set; }

        public List<ExtensionItemWidgetRow> DashboardChartTypes { get; set; }

        public SsrsReportDefinitionInstallation()
        {
            DashboardChartTypes = new List<ExtensionItemWidgetRow>();
            MonitorLinks = new List<MonitorLinkEntry>();
            ReportTags = new List<rs_ReportTagListRow>();
            // Null means no object type has been set.
            ObjectType = null;
        }
    }
}
