/*
 * Returns a matched dashboard with the same fields as DashboardSearchModel, plus the inherited
 * result Type.
 */
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.Enums;

namespace Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults
{
    public class DashboardSearchResult : SearchResult
    {
        public int DashboardId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
