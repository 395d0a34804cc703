/*
 * Defines the session states used by the v1.0 API models. Through StringEnumConverter, each member
 * is written to and read from JSON as its lowercase EnumMember string.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models;

[JsonConverter(typeof(StringEnumConverter))]
public enum ESessionStatus
{
    /// <summary>
    /// Numbering starts at 1, so default(ESessionStatus) is 0 and matches no named member.
    /// </summary>
    [EnumMember(Value = "pending")]
    Pending = 1,
    [EnumMember(Value = "running")]
    Running,
    [EnumMember(Value = "finished")]
    Finished,
}
