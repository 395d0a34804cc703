/*
 * Describes a report result for a session and report. FileBytes holds the file content but is
 * JsonIgnore, so JSON output carries only the metadata.
 */
namespace Cyleno.Reporter.Shared.Infos.ReportDataInfos
{
    using Newtonsoft.Json;

    public class ReportResultDataDto
    {
        public int SessionId { get; set; }
        public int ReportId { get; set; }
        public string FileName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public ReportResultType ResultType { get; set; }

        [JsonIgnore]
        public byte[] FileBytes { get; set; }
    }
}
