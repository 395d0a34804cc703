using System;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Authentication
{
   /// <summary>
   /// Issues signed access and refresh tokens for a session identity and validates refresh tokens
   /// sent back by clients.
   /// </summary>
   public interface ITokenProvider
   {
      CAccessTokenDescription CreateAccessToken(UserSessionIdentity identity);

      CRefreshTokenDescription CreateRefreshToken(UserSessionIdentity userSessionIdentity, bool useShortTermRefresh = false, TimeSpan? lifeTimeOverride = null);

      CRefreshTokenDescription ValidateRefreshToken(CRefreshTokenFromClient refreshTokenFromClient);
   }
}
