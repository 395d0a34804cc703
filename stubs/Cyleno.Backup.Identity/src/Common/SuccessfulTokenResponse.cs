// Stand-in for the backup server's identity client library: the identity service's token answer.
namespace Cyleno.Backup.Identity.Common;

/// <summary>
/// The fields token_type, scope, access_token, refresh_token and expires_in (seconds) of the JSON answer.
/// </summary>
public sealed record SuccessfulTokenResponse(string TokenType, string Scope, string AccessToken, string RefreshToken, int ExpiresInSec);
