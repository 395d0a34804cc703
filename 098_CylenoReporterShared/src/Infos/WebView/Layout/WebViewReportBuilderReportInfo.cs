/*
 * Links a report id to an array of its section descriptions.
 */
namespace Cyleno.Reporter.Shared.Infos.WebView.Layout
{
    public class WebViewReportBuilderReportInfo
    {
        public int ReportId { get; set; }

        public WebViewReportSectionInfo[] Sections { get; set; }
    }
}
