using System;

namespace Cyleno.MailService.MailApi;

/// <summary>
/// A mail server registered with the mail service. With an OAuth2 credential messages go through
/// the provider's mail API at BaseUrl; otherwise through SMTP at BaseUrl's host and port.
/// </summary>
public class MailServerSettings
{
    public MailServerSettings(string server, string baseUrl, MailServerTlsMode tlsMode, TimeSpan timeout,
        PasswordCredential passwordCredential, OAuth2Credential oauth2)
    {
        Id = server;
        BaseUrl = baseUrl;
        TlsMode = tlsMode;
        Timeout = timeout;
        PasswordCredential = passwordCredential;
        OAuth2 = oauth2;
    }

    public string Id { get; }

    public string BaseUrl { get; }

    public MailServerTlsMode TlsMode { get; }

    public TimeSpan Timeout { get; }

    public PasswordCredential PasswordCredential { get; }

    /// <summary>
    /// Replaced when the access token is refreshed.
    /// </summary>
    public OAuth2Credential OAuth2 { get; set; }
}

public enum MailServerTlsMode
{
    StartTls
}

public class PasswordCredential
{
    public PasswordCredential(string userName, string password)
    {
        UserName = userName;
        Password = password;
    }

    public string UserName { get; }

    public string Password { get; }
}

public class OAuth2Credential
{
    public OAuth2Credential(OAuth2ClientSettings clientSettings, string userId, string accessToken,
        DateTimeOffset accessTokenExpiration, string refreshToken)
    {
        ClientSettings = clientSettings;
        UserId = userId;
        AccessToken = accessToken;
        AccessTokenExpiration = accessTokenExpiration;
        RefreshToken = refreshToken;
    }

    public OAuth2ClientSettings ClientSettings { get; }

    public string UserId { get; }

    public string AccessToken { get; }

    public DateTimeOffset AccessTokenExpiration { get; }

    public string RefreshToken { get; }
}

/// <summary>
/// The application registered with the provider. Scope is read for Google, the tenant for Azure
/// (an empty tenant signs in through the "common" endpoint).
/// </summary>
public class OAuth2ClientSettings
{
    public OAuth2ClientSettings(OAuth2ServiceKind kind, string clientId, string clientSecret,
        string scope = null, string azureTenantId = null)
    {
        Kind = kind;
        ClientId = clientId;
        ClientSecret = clientSecret;
        Scope = scope;
        AzureTenantId = azureTenantId;
    }

    public OAuth2ServiceKind Kind { get; }

    public string ClientId { get; }

    public string ClientSecret { get; }

    public string Scope { get; }

    public string AzureTenantId { get; }
}

public enum OAuth2ServiceKind
{
    Google,
    AzureGlobal,
    AzureGovUs,
    AzureGermany,
    AzureChina
}
