/*
 * Returns a matched report with the same fields as ReportSearchModel, including folder path and
 * template and pack ids, plus the inherited Type field carrying the result kind.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults
{
    public class ReportSearchResult : SearchResult
    {
        public int ReportId { get; set; }

        public string Name { get; set; }

        public int FolderId { get; set; }

        public string FolderPath { get; set; }

        public int ReportTemplateId { get; set; }

        public int ReportPackId { get; set; }

        public string Description { get; set; }

        public InfrastructureType Infrastructure { get; set; }
    }
}
