/*
 * Serializable token data returned by every client, expiry in seconds.
 */
namespace MelneRio.Agent.Security.IdentityService.Models;

[Serializable]
public record IdentityServiceToken(string TokenType, string Scope, string AccessToken, string RefreshToken, int ExpiresInSec);
