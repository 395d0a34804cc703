/*
 * Pairs a token string with its expiry time, and Expired is true from that instant on, compared
 * with DateTime.UtcNow.
 */
namespace Cyleno.Reporter.CachingService.Client.RestClient;

internal class TokenContainer
{
    private DateTime ExpirationTime { get; }
    public string Value { get; }

    public bool Expired => ExpirationTime <= DateTime.UtcNow;

    public TokenContainer(string token, DateTime expirationTime)
    {
        ExpirationTime = expirationTime;
        Value = token;
    }
}
