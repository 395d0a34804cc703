/*
 * Page format, orientation and an actual-width flag for a web view page.
 */
namespace Cyleno.Reporter.Shared.Infos.WebView.Layout
{
    public class WebViewPageParametersInfo
    {
        public WebViewPageFormat PageFormat { get; set; }
        public WebViewPageOrientation PageOrientation { get; set; }
        public bool UseActualWidth { get; set; }
    }
}
