/*
 * Pairs a report builder layout type with the reports it contains, each listing its sections.
 */
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.WebView.Layout
{
    public class WebViewReportBuilderLayoutInfo
    {
        public WebViewReportBuilderType LayoutType { get; set; }

        public WebViewReportBuilderReportInfo[] Reports { get; set; }
    }
}
