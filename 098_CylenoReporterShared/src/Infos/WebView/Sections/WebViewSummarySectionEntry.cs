namespace Cyleno.Reporter.Shared.Infos.WebView.Sections
{
    public class WebViewSummarySectionEntry
    {
        public WebViewSummarySectionEntry(string name, string value, ushort indent)
        {
            Name = name;
            Value = value;
            // Indent is a ushort, so the offset runs from 0 to 65535 and is never negative.
            Indent = indent;
        }

        /// <summary>
        /// Summary entry name
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Formatted summary entry value
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Visual entry offset
        /// </summary>
        public ushort Indent { get; }
    }
}
