/*
 * Immutable wrapper for the raw refresh token string a client sends; CLoginProvider passes it to
 * ITokenProvider.ValidateRefreshToken.
 */
namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class CRefreshTokenFromClient
   {
      public string RefreshToken { get; }

      public CRefreshTokenFromClient(string refreshToken)
      {
         RefreshToken = refreshToken;
      }
   }
}
