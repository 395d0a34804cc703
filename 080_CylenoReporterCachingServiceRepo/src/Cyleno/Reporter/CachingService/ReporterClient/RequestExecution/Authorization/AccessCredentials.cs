using Cyleno.Reporter.CachingService.Common.Models.Abstract.ReporterClient;

namespace Cyleno.Reporter.CachingService.ReporterClient.RequestExecution.Authorization;

/// <summary>
/// A JWT issued for this application, exchanged at the Reporter for access tokens.
/// </summary>
public class TokenCredentials : IRestAccessCredentials
{
    public TokenCredentials(string token)
    {
        Token = token;
    }

    public string Token { get; }
}

public class UsernamePasswordCredentials : IRestAccessCredentials
{
    public UsernamePasswordCredentials(string username, string password)
    {
        Username = username;
        Password = password;
    }

    public string Username { get; }

    public string Password { get; }
}
