/*
 * Holds a widget's id and name plus the id and name of its dashboard.
 */
namespace Cyleno.Reporter.Shared.Infos.GlobalSearch.SearchModels
{
    public class WidgetSearchModel
    {
        public int WidgetId { get; set; }

        public string Name { get; set; }

        public int DashboardId { get; set; }

        public string DashboardName { get; set; }
    }
}
