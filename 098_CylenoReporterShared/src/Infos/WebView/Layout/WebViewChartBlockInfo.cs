/*
 * Describes one chart block by id, with a textual size and a hidden flag.
 */
namespace Cyleno.Reporter.Shared.Infos.WebView.Layout
{
    public class WebViewChartBlockInfo
    {
        public string Id { get; set; }

        public string Size { get; set; }

        public bool Hidden { get; set; }
    }
}
