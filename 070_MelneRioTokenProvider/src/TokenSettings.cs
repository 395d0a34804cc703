using System;
using MelneRio.Enums;

namespace MelneRio.TokenProvider;

/// <summary>
/// The provider's configuration, set once through AccessTokenProvider.SetConfig by the host.
/// </summary>
public class TokenSettings
{
    public bool DetailedLogging { get; set; }
    public long LogFileSizeLimitBytes { get; set; }
    public int LogFilesCountLimit { get; set; }
    public int LogArchivesCountLimit { get; set; }
    public TimeSpan WebApiAccessTokenLifetimeMinutes { get; set; }
    public TimeSpan WebApiRefreshTokenLifetimeMinutes { get; set; }
    public TimeSpan AccessTokenTimeTolerance { get; set; }
    public TimeSpan RefreshTokenReuseInterval { get; set; }
    public string SqlConnectionString { get; set; } = "";
    public TimeSpan SqlCommandTimeout { get; set; }
    public int MaxSqlRetryOnFailureCount { get; set; }
    public TimeSpan MaxSqlRetryOnFailureDelay { get; set; }

    /// <summary>
    /// When set, gives the refresh token lifetime in place of WebApiRefreshTokenLifetimeMinutes.
    /// </summary>
    public Func<AccessTokenFlags, AccessTokenRole, TimeSpan?>? CalcRefreshTokenLifeTimeFuncOverride { get; set; }

    /// <summary>
    /// Reads and stores the key that signs the tokens (Base64); an empty key makes the provider create one.
    /// </summary>
    public Func<string>? GetWebApiSecurityKeyFunc { get; set; }
    public Action<string>? SetWebApiSecurityKeyFunc { get; set; }
    public Func<string, string>? EncryptDataFunc { get; set; }
    public Func<string, string>? DecryptDataFunc { get; set; }
}
