/*
 * Report entry of the exported tree: author, description, template Guid and parameters go to JSON,
 * while ReportId and FolderId are ignored. Type is hidden with new and yields Report.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.Shared.Infos.Reports.ReportManagement
{
    public class ReportManagementReport : ReportManagementItem
    {
        [JsonIgnore]
        public int ReportId { get; set; }

        [JsonIgnore]
        public int FolderId { get; set; }

        [JsonProperty("Author")]
        public string Author { get; set; }

        [JsonProperty("Description")]
        public string Description { get; set; }

        /// <summary>
        /// Nullable, so a report without a template Guid serializes as null.
        /// </summary>
        [JsonProperty("ReportTemplateUid")]
        public Guid? ReportTemplateUid { get; set; }

        [JsonProperty("Parameters")]
        public List<ReportManagementParameter> Parameters { get; set; }

        [JsonProperty("Type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public new ReportManagementItemType Type => ReportManagementItemType.Report;
    }
}
