namespace Cyleno.Reporter.Shared.Infos.WebView.Sections
{
    /// <summary>
    /// Read-only name and preformatted value of one report parameter, for display.
    /// </summary>
    public class WebViewParameterSectionEntry
    {
        public WebViewParameterSectionEntry(string name, string value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>
        /// Parameter name
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Formatted parameter value
        /// </summary>
        public string Value { get; }
    }
}
