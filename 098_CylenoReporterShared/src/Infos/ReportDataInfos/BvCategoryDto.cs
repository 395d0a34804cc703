/*
 * JSON shape of a category with its groups, where the C# and JSON names differ: AttributeName is
 * written as "Name" and Name as "Title".
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    public class BvCategoryDto
    {
        /// <summary>
        /// JsonRequired makes deserialization throw when CategoryId or Title is missing or null.
        /// </summary>
        [JsonProperty("CategoryId"), JsonRequired]
        public int CategoryId { get; set; }

        [JsonProperty("Name")]
        public string AttributeName { get; set; }

        [JsonRequired, JsonProperty("Title")]
        public string Name { get; set; }

        [JsonProperty("Groups")]
        public List<BvGroupDto> Groups { get; set; }

        [JsonProperty("UseAllGroups")]
        public bool UseAllGroups { get; set; }
    }
}
