/*
 * Page sizes, each explicitly numbered. A5 is 0, so it is the default format.
 */
namespace Cyleno.Reporter.Shared.Infos.WebView.Layout
{
    public enum WebViewPageFormat
    {
        A5 = 0,
        A4 = 1,
        A3 = 2,
        Letter = 3,
        Legal = 4,
        Tabloid = 5,
        B4 = 6,
        B5 = 7
    }
}
