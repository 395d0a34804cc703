/*
 * Data set collecting states, written and read as their EnumMember strings through
 * StringEnumConverter; numbering starts at 1, so the default value zero names no state.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ECollectingState
    {
        [EnumMember(Value = "NotCollected")]
        NotCollected = 1,

        [EnumMember(Value = "Collecting")]
        Collecting = 2,

        [EnumMember(Value = "Collected")]
        Collected = 3,

        [EnumMember(Value = "Failed")]
        Failed = 4,
    }
}
