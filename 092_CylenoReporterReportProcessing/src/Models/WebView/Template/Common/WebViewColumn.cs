using JetBrains.Annotations;
using Newtonsoft.Json;
using Cyleno.Reporter.SortAndFind.Abstractions.Enums;
using Cyleno.Reporter.Shared.Infos.DataSetInfo;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Common;

/// <summary>
/// Class describes Dataset field.
/// </summary>
[PublicAPI]
public record WebViewColumn
{
    /// <summary>
    /// Gets or sets the name of the field.
    /// </summary>
    [JsonProperty("field")]
    public string Field { get; set; }
    /// <summary>
    /// Gets or sets the formatter for the field value.
    /// </summary>
    [JsonProperty("formatter")]
    public WebViewFormatter Formatter { get; set; }
}

/// <summary>
/// Formatter applied to a column value. FormatterType picks the formatter, and Configuration holds
/// its free-form JSON settings, passed on as an untyped object.
/// </summary>
public class WebViewFormatter
{
    /// <summary>
    /// Gets or sets web view formatter type. See Cyleno.Reporter.DataFormatting.Enums.FormatterType enum.
    /// </summary>
    [JsonProperty("formatterType")] 
    public DataFormatting.Enums.FormatterType FormatterType { get; set; }
    
    /// <summary>
    /// Gets or sets formatter value kind. " ["circleProgress", {"color": "orange", "value": 50}] ".
    /// </summary>
    [JsonProperty("configuration")]
    public Newtonsoft.Json.Linq.JObject Configuration { get; set; }
}
