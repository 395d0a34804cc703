namespace Cyleno.Reporter.Shared.Infos.WebView.Layout
{
    public enum WebViewPageOrientation
    {
        /// <summary>
        /// Portrait is 0, the default value.
        /// </summary>
        Portrait = 0,
        Landscape = 1,
        /// <summary>
        /// Orientation left to the renderer; page sizes are taken as portrait.
        /// </summary>
        Auto = 2
    }
}
