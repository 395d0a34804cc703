namespace Cyleno.Reporter.Shared.Infos.WebView
{
    /// <summary>
    /// Export formats for Web View reports
    /// </summary>
    public enum WebViewExportFormats
    {
        /// <summary>
        /// No export format selected
        /// </summary>
        None = 0,
        /// <summary>
        /// PDF (Portable Document Format) format
        /// </summary>
        Pdf = 1,
        /// <summary>
        /// CSV (Comma Separated Values) format
        /// </summary>
        Csv = 2,
        /// <summary>
        /// The interactive HTML view: every section, in template order
        /// </summary>
        Html = 3,
        /// <summary>
        /// Another spelling of None that 096's report service uses (an alias), and a member that no file
        /// declares: its stored number is unknown, so it takes the next free number.
        /// </summary>
        Zip = 4,
    }
}
