/*
 * Content and metadata for displaying a report. DataTables maps names to raw bytes, and SubReports
 * nests further ReportViewData by name; both are JsonIgnore, so JSON output carries only the
 * top-level fields.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.Reports
{
    public class ReportViewData
    {
        public string ReportName { get; set; }
        public string ReportDescription { get; set; }
        public string ReportPackName { get; set; }
        public string ReportContent { get; set; }
        public string ReportAuthorSid { get; set; }
        public RestrictionType RestrictionType { get; set; }

        #region MyReports
        [JsonIgnore]
        public IDictionary<string, byte[]> DataTables { get; set; }
        [JsonIgnore]
        public IDictionary<string, ReportViewData> SubReports { get; set; }
        #endregion
    }
}
