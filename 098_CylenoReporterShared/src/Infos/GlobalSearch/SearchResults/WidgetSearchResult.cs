/*
 * Returns a matched widget with its id and name and the id and name of its dashboard, plus the
 * inherited result Type.
 */
using Cyleno.Reporter.Shared.Enums;
using Cyleno.Reporter.Shared.Infos.GlobalSearch.Enums;

namespace Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults
{
    public class WidgetSearchResult : SearchResult
    {
        public int WidgetId { get; set; }

        public string Name { get; set; }

        public int DashboardId { get; set; }

        public string DashboardName { get; set; }
    }
}
