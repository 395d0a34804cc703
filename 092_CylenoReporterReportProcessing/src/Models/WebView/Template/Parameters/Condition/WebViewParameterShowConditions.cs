using Newtonsoft.Json;
using Cyleno.Reporter.ReportProcessing.Models.Report.Parameters;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters.Condition;

/// <summary>
/// Define value for specific operator
/// </summary>
public class ParameterCondition
{
    /// <summary>
    /// Gets or sets the operator.
    /// </summary>
    [JsonProperty("operator")]
    public ConditionOperation Operation { get; set; }

    /// <summary>
    /// Gets or sets the compared value.
    /// </summary>
    [JsonProperty("value")]
    public string Value {get;set;}
}

/// <summary>
/// Define parameter and conditions applied for it visibility calculation
/// </summary>
public class ParameterShowConditions
{
    /// <summary>
    /// Gets or sets the name of the data member that the parameter binds to.
    /// </summary>
    [JsonProperty("paramField")]
    public string ParameterName { get; set; }
    /// <summary>
    /// Gets or sets the rules of showing up the parameter.
    /// </summary>
    [JsonProperty("paramConditions")]
    public ParameterCondition[] Conditions { get; set; }
}
