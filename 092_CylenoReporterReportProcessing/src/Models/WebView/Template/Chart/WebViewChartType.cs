/*
 * Chart kinds for web view templates; None is the zero default.
 */
namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Chart;

public enum WebViewChartType
{
    None,
    Shape,
    Line,
    Area,
    Bar,
    BarGrouped,
    BarHorizontGrouped,
    Scorecard
}
