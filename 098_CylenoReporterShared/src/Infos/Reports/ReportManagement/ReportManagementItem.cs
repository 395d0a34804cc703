/*
 * Base of the report management tree entries: a Name plus a Type fixed at Item and converted to
 * its enum name string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.Shared.Infos.Reports.ReportManagement
{
    public abstract class ReportManagementItem
    {
        [JsonProperty("Name")]
        public string Name { get; set; }

        [JsonProperty("Type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ReportManagementItemType Type => ReportManagementItemType.Item;
    }
}
