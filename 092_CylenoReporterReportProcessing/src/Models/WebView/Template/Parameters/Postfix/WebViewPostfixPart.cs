using Newtonsoft.Json;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters.Postfix;

/// <summary>
/// Describes the postfix added to a parameter description. Type selects the start time, end time or
/// a fixed Value of a time interval parameter.
/// </summary>
public class WebViewPostfixPart
{
    /// <summary>
    /// Defines which part of the time interval parameters object to use.
    /// </summary>
    [JsonProperty("type")]
    public WebViewPostfixPartType Type { get; set; }
    /// <summary>
    /// Gets or sets the field that defines the start or end time value.
    /// </summary>
    [JsonProperty("field")]
    public string Field {get;set;}
    /// <summary>
    /// Gets or sets a value that will be added to modification part.
    /// This makes sense only if the Type is "none".
    /// </summary>
    [JsonProperty("value")]
    public string Value { get; set; }
    /// <summary>
    /// Gets or sets a value indicating whether the date range report parameter should display.
    /// </summary>
    [JsonProperty("hideDateRange")]
    public bool HideDateRange { get; set; }
}
