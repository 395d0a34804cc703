namespace Cyleno.Reporter.Shared.Interfaces.WebView
{
    /// <summary>
    /// Kind of a section of a web-view report. 0 to 9 are the numbers the caching service's client
    /// shows. The report model and the renderer name two of them differently (ChartVirtual for
    /// VirtualChart, TableOverview or Overview for OverviewTable); those names are the same values.
    /// </summary>
    public enum WebViewSectionType
    {
        None = 0,
        Name = 1,
        Description = 2,
        Parameters = 3,
        Summary = 4,
        Chart = 5,
        OverviewTable = 6,
        VirtualChart = 7,
        Table = 8,
        Report = 9,
        Widget = 10,
        NestedReport = 11,
        ChartVirtual = VirtualChart,
        TableOverview = OverviewTable,
        Overview = OverviewTable,
    }
}
