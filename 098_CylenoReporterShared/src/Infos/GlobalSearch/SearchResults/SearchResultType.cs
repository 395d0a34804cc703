/*
 * Search hit kinds; 1 to 4 match SearchMethod, while 0 is ReportTemplate here.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults
{
    public enum SearchResultType
    {
        ReportTemplate = 0,
        Report = 1,
        Dashboard = 2,
        Widget = 3,
        Folder = 4
    }
}
