/*
 * Database login kinds, written to JSON by Newtonsoft as the EnumMember strings rather than as
 * numbers.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.Shared.Infos.Cor
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum EDbAuthType
    {
        [EnumMember(Value = "native")]
        Native = 0,

        [EnumMember(Value = "windows")]
        Windows = 1
    }
}
