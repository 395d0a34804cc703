namespace Cyleno.Reporter.Shared.Infos.WebView
{
    /// <summary>
    /// Export target, made of the output filename and the format to generate.
    /// </summary>
    public class WebViewExportInfo
    {
        /// <summary>
        /// Output filename
        /// </summary>
        public string Filename { get; set; }

        /// <summary>
        /// Format desired to be generated
        /// </summary>
        public WebViewExportFormats Format { get; set; }
    }
}
