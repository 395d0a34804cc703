/*
 * Search scopes; 1 to 4 share names with SearchResultType, but 0 is Global here.
 */
using Cyleno.Reporter.Shared.Converters;

namespace Cyleno.Reporter.Shared.Infos.GlobalSearch
{
    public enum SearchMethod
    {
        Global = 0,
        Report = 1,
        Dashboard = 2,
        Widget = 3,
        Folder = 4,
    }
}
