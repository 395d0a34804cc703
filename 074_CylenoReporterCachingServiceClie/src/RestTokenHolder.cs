/*
 * Shared, mutable store for the current access and refresh tokens, written by RestAuthorizer.
 */
using Cyleno.Reporter.CachingService.Client.RestClient.Interfaces;

namespace Cyleno.Reporter.CachingService.Client.RestClient;

internal class RestTokenHolder : IRestTokenHolder
{
    public TokenContainer? AccessToken { get; set; }
    public TokenContainer? RefreshToken { get; set; }
}
