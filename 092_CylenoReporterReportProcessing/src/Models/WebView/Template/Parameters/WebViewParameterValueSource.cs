using System.Linq;
using Newtonsoft.Json;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Common;
using Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters.Postfix;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters;

/// <summary>
/// Specifies where the data comes from when binding to a property.
/// </summary>
public class WebViewParameterValueSource
{
    /// <summary>
    /// Gets or sets the name of the data member that the parameter binds to.
    /// </summary>
    [JsonProperty("paramField")]
    public string ParameterName { get; set; }
    /// <summary>
    /// Gets or sets the type of the parameter.
    /// </summary>
    [JsonProperty("paramType")]
    public string ParameterType { get; set; }
    /// <summary>
    /// Formats the bound parameter value. PostfixPart builds on this formatter when it appends its
    /// postfix to the description.
    /// </summary>
    [JsonProperty("formatter")]
    public WebViewFormatter Formatter { get; set; }
    /// <summary>
    /// Gets or sets a postfix that will be added to the description of the parameter. It is accompanied by a formatter.
    /// </summary>
    [JsonProperty("postfixPart")]
    public WebViewPostfixPart PostfixPart { get; set; }
}
