/*
 * Stores one table's layout: column settings, filters, grouping and sorting held as raw Newtonsoft
 * JSON, and a hidden flag.
 */
using Newtonsoft.Json.Linq;

namespace Cyleno.Reporter.Shared.Infos.WebView.Layout
{
    public class WebViewTableLayoutInfo
    {
        public string Id { get; set; }

        public WebViewTableColumnInfo[] Columns { get; set; }

        public JObject Filters { get; set; }

        public JArray GroupBy { get; set; }

        public JArray Sorting { get; set; }

        public bool Hidden { get; set; }
    }
}
