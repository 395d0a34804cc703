/*
 * JSON shape of one group; only Title is required, so an absent GroupId reads as 0 and an absent
 * Name leaves AttributeName null.
 */
using Newtonsoft.Json;

namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class BvGroupDto
    {
        [JsonProperty("GroupId")]
        public int GroupId { get; set; }

        [JsonProperty("Name")]
        public string AttributeName { get; set; }

        [JsonRequired, JsonProperty("Title")]
        public string Name { get; set; }
    }
}
