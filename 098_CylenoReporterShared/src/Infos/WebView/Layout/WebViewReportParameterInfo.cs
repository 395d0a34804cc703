/*
 * Names a report parameter by id and holds its untyped value as an object.
 */
namespace Cyleno.Reporter.Shared.Infos.WebView.Layout
{
    public class WebViewReportParameterInfo
    {
        public string Name { get; set; }

        public int ReportParameterId { get; set; }

        public object Value { get; set; }
    }
}
