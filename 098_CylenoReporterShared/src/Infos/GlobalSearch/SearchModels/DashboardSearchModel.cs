/*
 * Holds the searchable fields of a dashboard: its id, name and description.
 */
namespace Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchModels
{
    public class DashboardSearchModel
    {
        public int DashboardId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
