/*
 * Carries integer match counts for reports, dashboards, widgets and folders.
 */
namespace Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchResults
{
    public class SearchCountResult
    {
        public int Reports { get; set; }

        public int Dashboards { get; set; }

        public int Widgets { get; set; }

        public int Folders { get; set; }
    }
}
