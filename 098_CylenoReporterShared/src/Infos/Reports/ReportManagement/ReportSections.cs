/*
 * Pairs a report name with its list of section tree items; Sections is null until set.
 */
using System.Collections.Generic;
using Cyleno.Reporter.Shared.Infos.TreeObjects.ReportBuilder;

namespace Cyleno.Reporter.Shared.Infos.Reports.ReportManagement
{
    public class ReportSections
    {
        public string ReportName { get; set; }

        public List<SectionTreeItem> Sections { get; set; }
    }
}
