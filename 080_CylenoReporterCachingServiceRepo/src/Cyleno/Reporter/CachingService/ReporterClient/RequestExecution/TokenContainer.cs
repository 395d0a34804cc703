/*
 * Pairs a token string with its expiry time; the token counts as expired from the moment that time
 * is reached.
 */
namespace Cyleno.Reporter.CachingService.ReporterClient.RequestExecution;

internal class TokenContainer
{
    private DateTime ExpirationTime { get; }
    public string Value { get; }

    public TokenContainer(string token, DateTime expirationTime)
    {
        ExpirationTime = expirationTime;
        Value = token;
    }

    public bool Expired => ExpirationTime <= DateTime.UtcNow;
}
