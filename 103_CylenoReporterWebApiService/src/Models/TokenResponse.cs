/*
 * Answer to a token request. Each property carries both a Newtonsoft.Json and a System.Text.Json
 * attribute, so either serializer writes the same snake_case names. The ticket constructor copies
 * tokens, expiry, login and role from an issued WebApiTicketInfo.
 */
using System.Text.Json.Serialization;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.WebApiService.Models;

using Newtonsoft.Json;

public class TokenResponse
{
    /// <summary>
    /// Parameterless constructor, so serializers can create an instance and set properties.
    /// </summary>
    public TokenResponse()
    {
    }

    /// <summary>
    /// The answer to a sign-in, from the ticket the access manager issued.
    /// </summary>
    public TokenResponse(WebApiTicketInfo ticket)
    {
        AccessToken = ticket.JwtAccessToken;
        RefreshToken = ticket.JwtRefreshToken;
        TokenType = "Bearer";
        // A ticket without an access-token expiry is reported as 0.
        ExpiresIn = ticket.AccessTokenExpiresIn ?? 0;
        User = ticket.Identity?.Login;
        // With a null Identity, User becomes null and the role falls back to Unknown.
        UserRole = ticket.Identity?.Role ?? AccessTokenRole.Unknown;
    }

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
