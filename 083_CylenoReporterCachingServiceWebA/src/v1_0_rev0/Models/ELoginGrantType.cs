/*
 * Login grant kinds, written and read as the lowercase snake-case EnumMember strings, so renaming
 * a C# member leaves the JSON text unchanged; zero names no kind.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.v1_0_rev0.Models
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ELoginGrantType
    {
        [EnumMember(Value = "password")]
        Password = 1,

        [EnumMember(Value = "refresh_token")]
        Refresh_token = 2,

        [EnumMember(Value = "authorization_code")]
        Authorization_code = 3,

        [EnumMember(Value = "mfa")]
        Mfa = 4
    }
}
