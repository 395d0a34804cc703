/*
 * Exposes the current access and refresh tokens; either may be null.
 */
namespace Cyleno.Reporter.CachingService.Client.RestClient.Interfaces;

internal interface IRestTokenHolder
{
    TokenContainer? AccessToken { get; }

    TokenContainer? RefreshToken { get; }
}
