/*
 * Names a report section and its type, which JSON writes as the enum member name rather than a
 * number.
 */
namespace Cyleno.Reporter.Shared.Infos.Reports
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public class ReportSectionInfo
    {
        public string SectionName { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public ReportSectionType SectionType { get; set; }
    }
}
