namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Chart;

/// <summary>
/// Defines properties for chart series.
/// </summary>
public class WebViewChartSeries
{
    ///<summary>
    /// Gets or Sets value for series display label. Can contain references to #FieldY, #SeriesName properties and snippets. 
    ///</summary>
    public string Label { get; set; }
    /// <summary>
    /// Gets or Sets series name and also preferably is a reference to a column with series name.
    /// </summary>
    public string Name { get; set; }
    /// <summary>
    /// Contains a name of a column holding values of the series.
    /// </summary>
    public string FieldY { get; set; }
    /// <summary>
    /// If <see langword="true"/>, series value will be added to the label.
    /// If false, series value will be moved to tooltip only.
    /// </summary>
    public bool DisplayValueAsLabel { get; set; }
}
