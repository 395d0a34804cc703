/*
 * Renders JWTs as short readable text. GetInfo turns one parsed token into JSON of relabelled,
 * reformatted claims, with the header added when detailed, and the Format helpers return the input
 * text unchanged when it does not parse.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Text.Json;
using Microsoft.IdentityModel.Tokens;
using MelneRio.Enums;

namespace MelneRio.TokenProvider;

internal static class TokensExtensions
{
  /// <summary>
  /// A null pair yields an empty string; the labels after the first begin with a space so the parts
  /// read as one line.
  /// </summary>
  public static string GetInfoString(this JwtTokenPair data, bool detailed, JwtTokenHandlerAdapter tokenHandler)
  {
    if (data is null)
    {
      return "";
    }

    return
      data.JwtAccessToken.IfNotEmpty(v => $"AccessJWT:{JwtHelpers.TryParseToken(v, detailed, out _)}") +
      data.JwtRefreshToken.IfNotEmpty(v => $" RefreshJWT:{JwtHelpers.TryParseToken(v, detailed, out _)}") +
      data.JwtProtectionToken.IfNotEmpty(v => $" ProtectJwt:{JwtHelpers.TryParseToken(v, detailed, out _)}");
  }

  /// <summary>
  /// Nbf and Iat become null unless detailed, and the NotEmpty filter then drops them; two claims
  /// that end up with the same label make ToDictionary throw.
  /// </summary>
  private static Dictionary<string, string> FilterClaimsText(IEnumerable<(string, string)> values, bool detailed)
  {
    return values
      .Select(p =>
      {
        string claimName = p.Item1 switch
        {
          ClaimTypes.Sid => "Sid",
          ClaimTypes.Name => "Name",
          ClaimTypes.Role => "Role",
          _ => p.Item1
        };

        string? claimValue = p.Item1 switch
        {
          JwtRegisteredClaimNames.Jti => FormatGuid(p.Item2),
          JwtRegisteredClaimNames.Exp => FormatEpochTime(p.Item2),
          JwtRegisteredClaimNames.Nbf => detailed ? FormatEpochTime(p.Item2) : null,
          JwtRegisteredClaimNames.Iat => detailed ? FormatEpochTime(p.Item2) : null,
          "Flags" => FormatFlags(p.Item2),
          "PrUid" => FormatGuid(p.Item2),
          _ => p.Item2
        };
        return (claimName, claimValue);
      })
      .Where(p => p.Item2.NotEmpty())
      .ToDictionary(p => p.claimName, p => p.claimValue);
  }

  public static string GetInfo(this JwtSecurityToken? jwt, bool detailed)
  {
    try
    {
      if ((jwt?.Payload) is null)
      {
        return "";
      }

      // A thrown exception, such as a duplicate label, makes this return its message instead of
      // the JSON.
      var claims = FilterClaimsText(jwt.Payload.Select(p => (p.Key, p.Value?.ToString())), detailed);

      return detailed ? JsonSerializer.Serialize(new object[] { claims, jwt.Header }) : JsonSerializer.Serialize(claims);
    }
    catch (Exception ex)
    {
      return ex.Message;
    }
  }

  internal static string? FormatFlags(object? val)
  {
    // Only a string input is parsed; the enum's ToString gives the text, and an integer with no
    // matching name prints as digits.
    if (int.TryParse(val as string, out var flags))
    {
      return ((AccessTokenFlags)flags).ToString();
    }

    return val?.ToString();
  }

  internal static string? FormatEpochTime(object? val)
  {
    // Seconds since the Unix epoch become a UTC time in sortable form, so 86400 gives
    // 1970-01-02T00:00:00.
    if (long.TryParse(val?.ToString(), out long timestampInUnixTime))
    {
      return EpochTime.DateTime(timestampInUnixTime).ToString("s");
    }

    return val?.ToString();
  }

  internal static string? FormatGuid(object? val)
  {
    // A parsed GUID comes back in lowercase hyphenated form without braces.
    if (Guid.TryParse(val as string, out var guid))
    {
      return guid.ToString();
    }

    return val?.ToString();
  }
}
