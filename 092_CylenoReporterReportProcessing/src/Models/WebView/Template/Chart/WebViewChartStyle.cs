using JetBrains.Annotations;
using Newtonsoft.Json;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Chart;

/// <summary>
/// Chart size settings read from the template JSON. A non-empty Size takes precedence over Width
/// and Height when the chart is laid out.
/// </summary>
[PublicAPI]
public class WebViewChartStyle
{
    /// <summary>
    /// Gets or sets chart width.
    /// </summary>
    [JsonProperty("width")]
    public int Width { get; set; }

    /// <summary>
    /// Gets or sets chart height.
    /// </summary>
    [JsonProperty("height")]
    public int Height { get; set; }

    /// <summary>
    /// Gets or sets predefined chart size. This property overrides Width and Height.
    /// </summary>
    [JsonProperty("size")]
    public string Size { get; set; }
}
