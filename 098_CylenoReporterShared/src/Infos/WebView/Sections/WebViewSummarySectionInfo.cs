/*
 * Named summary section. The constructor stores the given name and entry collection by reference,
 * and both stay settable afterwards.
 */
namespace Cyleno.Reporter.Shared.Infos.WebView.Sections
{
    public class WebViewSummarySectionInfo
    {
        public WebViewSummarySectionInfo(string name, ICollection<WebViewSummarySectionEntry> data)
        {
            Name = name;
            Data = data;
        }

        public string Name { get; set; }

        public ICollection<WebViewSummarySectionEntry> Data { get; set; }
    }
}
