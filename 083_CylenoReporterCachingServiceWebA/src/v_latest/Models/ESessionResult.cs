using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

/// <summary>
/// Result of a task or job session; None until the session finishes. Written as the EnumMember text.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum ESessionResult
{
    [EnumMember(Value = "none")]
    None = 1,
    [EnumMember(Value = "success")]
    Success,
    [EnumMember(Value = "warning")]
    Warning,
    [EnumMember(Value = "failed")]
    Failed,
    [EnumMember(Value = "canceled")]
    Canceled,
}
