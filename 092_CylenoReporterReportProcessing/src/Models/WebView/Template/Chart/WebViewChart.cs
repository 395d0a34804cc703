using Newtonsoft.Json;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Common;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Chart;

/// <summary>
/// Chart that uses standard MS Chart or open source Eharts to display graphs.
/// </summary>
public class WebViewChart
{
    /// <summary>
    /// Gets or sets unique chart name.
    /// </summary>
    [JsonProperty("name")]
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets the name of a DataSet that defines layout to be
    /// applied to the output.
    /// </summary>
    [JsonProperty("dataset")]
    public string DataSet { get; set; }

    /// <summary>
    /// Section id the chart belongs to.
    /// Defines the place within report layout where the chart is to be placed.
    /// </summary>
    [JsonProperty("sectionId")]
    public int SectionId { get; set; }

    /// <summary>
    /// Gets or sets the type of chart based on chart implementation that is used in the chart.
    /// Valid strings are "Eharts", "MsChart".
    /// </summary>
    [JsonProperty("chartType")]
    public WebViewChartType WebViewChartType {get;set;}

    /// <summary>
    /// Gets or sets the list if all columns that will be used to build report layout.
    /// </summary>
    [JsonProperty("columns")]
    public WebViewChartColumn[] Columns { get; set; }

    /// <summary>
    /// Gets or sets the list of all chart series with tie to each dataset column.
    /// </summary>
    [JsonProperty("series")]
    public WebViewChartSeries[] Series { get; set; }

    /// <summary>
    /// Gets or sets style of the chart.
    /// </summary>
    [JsonProperty("style")]
    public WebViewChartStyle Style { get; set; }
}
