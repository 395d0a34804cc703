/*
 * Root of an exported report management tree: a reporter version string plus the top-level items.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cyleno.Reporter.Shared.Infos.Reports.ReportManagement
{
    public class ReportManagementTree
    {
        public ReportManagementTree()
        {
            Items = new List<ReportManagementItem>();
        }

        /// <summary>
        /// Chains to the parameterless constructor, so Items is an empty list with either
        /// constructor.
        /// </summary>
        public ReportManagementTree(string reporterVersion) : this()
        {
            ReporterVersion = reporterVersion;
        }

        [JsonProperty("ReporterVersion")]
        public string ReporterVersion { get; set; }

        [JsonProperty("Items")]
        public List<ReportManagementItem> Items { get; set; }
    }
}
