/*
 * Folder entry of an exported report management tree; FolderId and ParentId stay out of JSON and
 * Items starts empty.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.Shared.Infos.Reports.ReportManagement
{
    public class ReportManagementFolder : ReportManagementItem
    {
        [JsonIgnore]
        public int FolderId { get; set; }

        [JsonIgnore]
        public int ParentId { get; set; }

        /// <summary>
        /// Hides rather than overrides the base Type, so reading Type through a
        /// ReportManagementItem reference returns Item.
        /// </summary>
        [JsonProperty("Type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public new ReportManagementItemType Type => ReportManagementItemType.Folder;

        [JsonProperty("Items")]
        public List<ReportManagementItem> Items { get; set; } = new List<ReportManagementItem>();
    }
}
