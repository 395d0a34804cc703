/*
 * Defines session states for the latest API, written to JSON as lowercase strings. Its names,
 * strings and numbers match the v1.0 enum member for member.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

[JsonConverter(typeof(StringEnumConverter))]
public enum ESessionStatus
{
    /// <summary>
    /// Zero stays unnamed because numbering starts at 1.
    /// </summary>
    [EnumMember(Value = "pending")]
    Pending = 1,
    [EnumMember(Value = "running")]
    Running,
    [EnumMember(Value = "finished")]
    Finished,
}
