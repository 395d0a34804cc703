// Stand-in for the backup server's identity client library: what a token request carries.
namespace Cyleno.Backup.Identity.Common;

/// <summary>With no Resource the service issues its default token.</summary>
public class TokenRequestData
{
    public ResourceId? Resource { get; init; }
}

/// <summary>A request that signs in with an operating-system account name and password.</summary>
public sealed class ByOsCredentialsTokenRequestData : TokenRequestData
{
    public ByOsCredentialsTokenRequestData(string userName, string password)
    {
        UserName = userName;
        Password = password;
    }

    public string UserName { get; }

    public string Password { get; }
}
