using System.Text.Json.Serialization;
using MelneRio.Enums;

namespace Cyleno.Reporter.WebApiService.Models;

using Newtonsoft.Json;

/// <summary>
/// Each property carries both Newtonsoft and System.Text.Json names, so either serializer emits the
/// same snake_case fields.
/// </summary>
public class TokenResponse
{
    [JsonProperty("access_token"), JsonPropertyName("access_token")]
    public string AccessToken { get; set; }

    [JsonProperty("refresh_token"), JsonPropertyName("refresh_token")]
    public string RefreshToken { get; set; }

    [JsonProperty("token_type"), JsonPropertyName("token_type")]
    public string TokenType { get; set; }

    [JsonProperty("expires_in"), JsonPropertyName("expires_in")]
    public int ExpiresIn { get; set; }

    [JsonProperty("user"), JsonPropertyName("user")]
    public string User { get; set; }

    [JsonProperty("user_role"), JsonPropertyName("user_role")]
    public AccessTokenRole UserRole { get; set; }
}
