/*
 * Report builder kinds numbered 0 to 3, with None as the default.
 */
namespace Cyleno.Reporter.Shared.Infos.WebView.Layout
{
    public enum WebViewReportBuilderType
    {
        None = 0,
        RdlReports = 1,
        WebViewReports = 2,
        Mixed = 3
    }
}
