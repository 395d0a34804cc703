using System.ComponentModel;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.ReportProcessing.Models.WebView.Template.Parameters.Postfix;

/// <summary>
/// Defines which part of the time interval parameters object to date get.
/// </summary>
[JsonConverter(typeof(StringEnumConverter), true)]
public enum WebViewPostfixPartType
{
    /// <summary>
    /// The serialized names come from EnumMember. The StringEnumConverter on the enum writes them
    /// in camel case, so changing these names breaks existing templates.
    /// </summary>
    [Description("none")]
    [EnumMember(Value = "none")]
    None,
    [Description("startTime")]
    [EnumMember(Value = "startTime")]
    StartTime,
    [Description("endTime")]
    [EnumMember(Value = "endTime")]
    EndTime,
};
