/*
 * Lists the collection states used by the latest API models. StringEnumConverter serializes each
 * one as its EnumMember string, which here equals the member name.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

[JsonConverter(typeof(StringEnumConverter))]
public enum ECollectingState
{
    /// <summary>
    /// Starting at 1 leaves zero unnamed, and the remaining members follow as 2, 3 and 4.
    /// </summary>
    [EnumMember(Value = "NotCollected")]
    NotCollected = 1,
    [EnumMember(Value = "Collecting")]
    Collecting,
    [EnumMember(Value = "Collected")]
    Collected,
    [EnumMember(Value = "Failed")]
    Failed,
}
