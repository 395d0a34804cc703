/*
 * Returns a matched report template with its name, description, pack id and infrastructure type,
 * plus the inherited result Type.
 */
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.Enums;

namespace Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults
{
    public class ReportTemplateSearchResult : SearchResult
    {
        public int ReportTemplateId { get; set; }

        public string Name { get; set; }

        public int ReportPackId { get; set; }

        public string Description { get; set; }

        public InfrastructureType Infrastructure { get; set; }
    }
}
