namespace Cyleno.Reporter.Shared.Infos.WebView.Layout
{
    public enum WebViewPageOrientation
    {
        /// <summary>
        /// Portrait is 0, the default value.
        /// </summary>
        Portrait = 0,
        Landscape = 1
    }
}
