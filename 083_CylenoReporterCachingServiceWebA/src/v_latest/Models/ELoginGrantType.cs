/*
 * Names the grant types a login request can carry. Each one is serialized as the snake_case
 * EnumMember string, not as the member name.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Cyleno.Reporter.CachingService.WebApi.v_latest.Models;

[JsonConverter(typeof(StringEnumConverter))]
public enum ELoginGrantType
{
    /// <summary>
    /// Password is 1, and refresh token, authorization code and MFA follow as 2, 3 and 4.
    /// </summary>
    [EnumMember(Value = "password")] Password = 1,
    [EnumMember(Value = "refresh_token")] Refresh_token,
    [EnumMember(Value = "authorization_code")] Authorization_code,
    [EnumMember(Value = "mfa")] Mfa,
}
