/*
 * Pairs an array of chart blocks with a grid column count.
 */
namespace Cyleno.Reporter.Shared.Infos.WebView.Layout
{
    public class WebViewChartLayoutInfo
    {
        public int GridColumnsCount { get; set; }

        public WebViewChartBlockInfo[] ChartBlocks { get; set; }
    }
}
