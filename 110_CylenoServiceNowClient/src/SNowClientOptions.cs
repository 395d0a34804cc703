/*
 * Mutable settings for the client: the instance address, one of two credential forms plus a lookup
 * callback, TLS validation settings, logging detail, and REST timing values with defaults.
 */
namespace Cyleno.ServiceNow.Client;

using System;
using System.Net.Security;
using System.Security;
using System.Security.Authentication;

public class SNowClientOptions
{
    public bool DetailedLogging { get; set; }

    public string? InstanceUrl { get; set; }
    public SNowBasicCredentials? InstanceBasicCredentials { get; set; }
    public SNowStoredCredentialsId? InstanceStoredCredentials { get; set; }
    public RemoteCertificateValidationCallback? ServerCertificateValidationCallback { get; set; }
    public SslProtocols? SslProtocols { get; set; }
    public bool CheckCertificateRevocationList { get; set; }

    public GetStoredCredentialDelegate? GetStoredCredentialCallback { get; set; }

    /// <summary>
    /// Defaults are a five-minute request timeout, three retries one second apart, and a
    /// thirty-second sign-in expiry; all are plain settable values with no range checks.
    /// </summary>
    public TimeSpan RestTimeout { get; set; } = TimeSpan.FromMinutes(5);
    public int RestRetriesCount { get; set; } = 3;
    public TimeSpan RestRetryDelay { get; set; } = TimeSpan.FromSeconds(1);
    public TimeSpan SignInRequestExpirationTime { get; set; } = TimeSpan.FromSeconds(30);

    public TimeSpan ConnectionTestTimeout { get; set; } = TimeSpan.FromMinutes(1);
}
