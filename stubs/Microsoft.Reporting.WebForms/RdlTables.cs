// Stand-in code (no renderer): reads a report definition's parameters and data sets and writes them with their rows as HTML tables. Shared by the ReportViewer stand-in and stubs/SsrsStandIn.
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Reporting.WebForms
{
    /// <summary>
    /// A report definition (RDL of any schema version) as this stand-in shows it: its parameters with their
    /// values (the given ones, else the defaults) and its data sets' rows.
    /// </summary>
    public static class RdlTables
    {
        public static XDocument Parse(string rdl) => XDocument.Parse(rdl);

        /// <summary>Parameter name and its default values, in the definition's order.</summary>
        public static List<KeyValuePair<string, List<string>>> Parameters(XDocument rdl)
            => Named(rdl, "ReportParameter")
                .Select(p => new KeyValuePair<string, List<string>>((string)p.Attribute("Name"),
                    Named(p, "DefaultValue").SelectMany(d => Named(d, "Value")).Select(v => v.Value).ToList()))
                .ToList();

        /// <summary>Data set name and the data source it reads.</summary>
        public static List<KeyValuePair<string, string>> DataSets(XDocument rdl)
            => Named(rdl, "DataSet")
                .Select(d => new KeyValuePair<string, string>((string)d.Attribute("Name"), Named(d, "DataSourceName").Select(n => n.Value).FirstOrDefault()))
                .ToList();

        /// <summary>Data source name and the shared data source it references (null when embedded).</summary>
        public static List<KeyValuePair<string, string>> DataSources(XDocument rdl)
            => Named(rdl, "DataSource")
                .Select(d => new KeyValuePair<string, string>((string)d.Attribute("Name"), Named(d, "DataSourceReference").Select(n => n.Value).FirstOrDefault()))
                .ToList();

        public static string Html(string title, IEnumerable<KeyValuePair<string, List<string>>> parameters, IEnumerable<KeyValuePair<string, DataTable>> tables)
        {
            var html = new StringBuilder();
            html.Append("<div class=\"report\"><h2>").Append(WebUtility.HtmlEncode(title)).Append("</h2>");
            html.Append("<table class=\"parameters\"><tr><th>Parameter</th><th>Value</th></tr>");
            foreach (var parameter in parameters)
                html.Append("<tr><td>").Append(WebUtility.HtmlEncode(parameter.Key)).Append("</td><td>")
                    .Append(WebUtility.HtmlEncode(string.Join(", ", parameter.Value))).Append("</td></tr>");
            html.Append("</table>");
            foreach (var table in tables)
            {
                html.Append("<table class=\"data\" data-name=\"").Append(WebUtility.HtmlEncode(table.Key)).Append("\"><tr>");
                foreach (DataColumn column in table.Value.Columns)
                    html.Append("<th>").Append(WebUtility.HtmlEncode(column.ColumnName)).Append("</th>");
                html.Append("</tr>");
                foreach (DataRow row in table.Value.Rows)
                    html.Append("<tr>").Append(string.Concat(row.ItemArray.Select(v => "<td>" + WebUtility.HtmlEncode(v?.ToString()) + "</td>"))).Append("</tr>");
                html.Append("</table>");
            }
            return html.Append("</div>").ToString();
        }

        public static string Csv(IEnumerable<KeyValuePair<string, DataTable>> tables)
        {
            var csv = new StringWriter();
            foreach (var table in tables)
            {
                csv.WriteLine(string.Join(",", table.Value.Columns.Cast<DataColumn>().Select(c => Quote(c.ColumnName))));
                foreach (DataRow row in table.Value.Rows)
                    csv.WriteLine(string.Join(",", row.ItemArray.Select(v => Quote(v?.ToString() ?? ""))));
            }
            return csv.ToString();
        }

        private static string Quote(string value) => "\"" + value.Replace("\"", "\"\"") + "\"";

        private static IEnumerable<XElement> Named(XContainer root, string name) => root.Descendants().Where(e => e.Name.LocalName == name);
    }
}
