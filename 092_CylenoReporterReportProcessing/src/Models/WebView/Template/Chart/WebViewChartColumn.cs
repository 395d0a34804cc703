using JetBrains.Annotations;
using Newtonsoft.Json;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Common;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Chart;

/// <summary>
/// Class expands the definition of Fields further by adding formatter to be applied to the data.
/// </summary>
[PublicAPI]
public record WebViewChartColumn : WebViewColumn
{
    /// <summary>
    /// A string expression to replace a placeholder in the chart title with the value of this column.
    /// </summary>
    [JsonProperty("replaceInTitle")]
    public string ReplaceInTitle { get; set; }

    /// <summary>
    /// Defines whether an additional invariant culture column should be added to the result that corresponds to the column.
    /// </summary>
    [JsonProperty("extraInvariantColumn")]
    public bool ExtraInvariantCultureColumn { get; set; }
}
