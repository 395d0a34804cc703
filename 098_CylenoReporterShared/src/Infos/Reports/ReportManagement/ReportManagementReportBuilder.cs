/*
 * Report entry that also lists referenced reports and carries their sections text.
 * ReferencedReportsSections is not serialized directly; Base64Value writes its UTF-8 bytes as
 * Base64 under "Value" and restores it on read.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.Shared.Infos.Reports.ReportManagement
{
    public class ReportManagementReportBuilder: ReportManagementReport
    {
        [JsonProperty("ReferencedReports")]
        public List<ReportManagementReport> ReferencedReports { get; set; }

        [JsonIgnore]
        public string ReferencedReportsSections { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [JsonProperty("Value")]
        public string Base64Value
        {
            get => System.Convert.ToBase64String(Encoding.UTF8.GetBytes(ReferencedReportsSections ?? string.Empty));
            // A null input gives an empty string; invalid Base64 throws FormatException.
            set => ReferencedReportsSections = Encoding.UTF8.GetString(System.Convert.FromBase64String(value ?? string.Empty));
        }

        /// <summary>
        /// Yields ReportBuilder, hiding the inherited Report value.
        /// </summary>
        [JsonProperty("Type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public new ReportManagementItemType Type => ReportManagementItemType.ReportBuilder;
    }
}
