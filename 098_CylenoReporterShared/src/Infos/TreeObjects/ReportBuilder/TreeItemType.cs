/*
 * Report builder tree node kinds, numbered from Folder 0 through Charts 5.
 */
namespace Cyleno.Reporter.Shared.Infos.TreeObjects.ReportBuilder
{
    public enum TreeItemType
    {
        Folder = 0,
        Report = 1,
        Section = 2,
        WebViewReport = 3,
        Views = 4,
        Charts = 5
    }
}
