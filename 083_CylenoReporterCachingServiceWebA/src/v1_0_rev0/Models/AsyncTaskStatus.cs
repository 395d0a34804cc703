using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

/// <summary>
/// State of an asynchronous task; Pending until it succeeds, fails or is canceled. Written as the
/// EnumMember text.
/// </summary>
[JsonConverter(typeof(StringEnumConverter))]
public enum AsyncTaskStatus
{
    [EnumMember(Value = "pending")]
    Pending = 1,
    [EnumMember(Value = "success")]
    Success,
    [EnumMember(Value = "failed")]
    Failed,
    [EnumMember(Value = "canceled")]
    Canceled,
}
