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
        /// Other spellings that 096's report service uses (aliases): NotSet of None, and Zip of Csv, the CSV
        /// archive (a zip of one CSV file per table) that the renderer makes.
        /// </summary>
        NotSet = None,
        Zip = Csv,
    }
}
