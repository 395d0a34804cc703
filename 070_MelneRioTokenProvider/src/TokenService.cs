/*
 * Two data carriers: JwtTokenPair holds up to three encoded JWT strings plus a stored token record
 * and is fixed once initialized, while TokenRequestData is a mutable description of the login,
 * role, flags, purpose and extra claims of a token request.
 */
using System.Collections.Concurrent;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text.Json;
using Microsoft.IdentityModel.Tokens;
using MelneRio.Enums;
using MelneRio.TokenProvider.Db;

namespace MelneRio.TokenProvider;

public class JwtTokenPair
{
  public string? JwtAccessToken
  {
    get; init;
  }

  public string? JwtRefreshToken
  {
    get; init;
  }

  public string? JwtProtectionToken
  {
    get; init;
  }

  public DbAccessToken? TokenInfo
  {
    get; init;
  }
}


public class TokenRequestData
{
  public string? Login
  {
    get; set;
  }

  public AccessTokenRole Role
  {
    get; set;
  }

  public string? Sid
  {
    get; set;
  }

  public int? ReporterUserId
  {
    get; set;
  }

  public AccessTokenFlags Flags
  {
    get; set;
  }

  public string? TokenPurpose
  {
    get; set;
  }

  /// <summary>
  /// Has no initializer, so it stays null until a caller assigns it.
  /// </summary>
  public Dictionary<string, string> AdditionalClaims
  {
    get; set;
  }
}
