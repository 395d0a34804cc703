/*
 * A report pack is an ExtensionModule with a list of report definitions that starts empty.
 * ReportPack reads and writes the same row as ExtensionModuleRow.
 */
using DBReporter.DataObjects;
using DBReporter.Extension_Module;
using System.Collections.Generic;
using System.Data.SqlTypes;

namespace DBReporter.RS
{
    public class SsrsReportPack : ExtensionModule
    {
        public ExtensionModuleRow ReportPack
        {
            get { return ExtensionModuleData; }
            set { ExtensionModuleData = value; }
        }

        public List<SsrsReportDefinition> ReportDefinitions { get; set; } = new List<SsrsReportDefinition>();
    }

}
