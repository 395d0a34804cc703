/*
 * Issues access and refresh token pairs, either after IReporterAuthorizationManager authorizes a
 * redirect token or in exchange for a refresh token. Both paths run inside
 * WrapWithUserBlockingService, which asks IUserBlockingService for permission first and then
 * reports the outcome as a success or a failure. Every refresh token issued has its Id added to a
 * whitelist held by this instance. A later refresh is accepted only if the whitelist releases that
 * Id. The provider is registered as a singleton, so the whitelist is shared by all requests in the
 * process.
 */
using System;
using System.Security.Authentication;
using System.Threading.Tasks;
using Cyleno.Reporter.CachingService.Common.Models.Abstract.Security;
using Cyleno.Reporter.CachingService.WebApi.Framework.Authentication;
using Cyleno.Reporter.CachingService.WebApi.Framework.Models;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   internal class CLoginProvider : ILoginProvider
   {
      private readonly IUserBlockingService _userBlockingService;
      private readonly ITokenProvider _tokenProvider;
      /// <summary>
      /// Created here rather than injected, so refresh tokens are recognized only by the instance
      /// that issued them.
      /// </summary>
      private readonly CTokenWhiteListHolder _refreshTokenWhiteList;
      private readonly IReporterAuthorizationManager _reporterAuthorizationManager;

      public CLoginProvider(
         IUserBlockingService userBlockingService,
         ITokenProvider tokenProvider,
         IReporterAuthorizationManager reporterAuthorizationManager)
      {
         _userBlockingService = userBlockingService;
         _tokenProvider = tokenProvider;
         _refreshTokenWhiteList = new CTokenWhiteListHolder();
         _reporterAuthorizationManager = reporterAuthorizationManager;
      }

      public async Task<TokenModel> AuthenticateByRedirectToken(
         string token,
         string clientIpAddress)
      {
         // The redirect token itself is the blocking identity, so attempts are tracked per token
         // value together with the client IP.
         return await WrapWithUserBlockingService(async () => {
            var result = await _reporterAuthorizationManager.AuthorizeReporter(token);
            // The failure is thrown as UnauthorizedAccessException so that the wrapper counts it
            // as a failed login.
            if(!result.Authorized)
               throw new UnauthorizedAccessException($"Failed to validate token for reporter {result.ReporterUid} ({clientIpAddress})");

            var identity = new Authentication.UserSessionIdentity()
            {
               ReporterUid = result.ReporterUid,
            };

            return CreateToken(identity);
         }, token, clientIpAddress);
      }

      public async Task<TokenModel> AuthenticateByRefreshTokenAsync(CRefreshTokenFromClient refreshTokenFromClient, string clientIpAddress)
      {
         // The caller is not known before validation, so each refresh request gets a new, unique
         // identity. Per-identity counts therefore do not carry over between refresh requests;
         // only the client IP is shared between them.
         string guid = Guid.NewGuid().ToString();
         return await WrapWithUserBlockingService(() =>
         {
            CRefreshTokenDescription old_refresh_td = ValidateRefreshToken(refreshTokenFromClient);
            // The new pair is issued for the same session identity that the old refresh token
            // carried.
            return Task.FromResult(CreateToken(old_refresh_td.UserSessionIdentity));
         }, guid, clientIpAddress);
      }

      private async Task<TokenModel> WrapWithUserBlockingService(
         Func<Task<TokenModel>> action,
         string blockIdentity,
         string clientIpAddress)
      {
         // Runs outside the try block. If it throws, the action never runs and no failed login is
         // recorded.
         await _userBlockingService.ProceedToLogin(blockIdentity, clientIpAddress);

         try
         {
            TokenModel result = await action.Invoke();

            await _userBlockingService.SuccessfulLoginAsync(blockIdentity, clientIpAddress);

            return result;
         }
         catch (Exception ex) when (ex is AuthenticationException
                                    || ex is UnauthorizedAccessException
                                    || ex is ArgumentException)
         {
            // Only authentication, authorization and argument errors are counted as failed logins;
            // they are then rethrown unchanged. Any other exception propagates without a success
            // or failure report.
            await _userBlockingService.FailedLoginAsync(blockIdentity, clientIpAddress);
            throw;
         }
      }

      private TokenModel CreateToken(Authentication.UserSessionIdentity identity)
      {
         CAccessTokenDescription a_td = _tokenProvider.CreateAccessToken(identity);
         CRefreshTokenDescription r_td = _tokenProvider.CreateRefreshToken(identity);

         // Only the refresh token's Id and expiry go on the whitelist; the access token is not
         // tracked.
         _refreshTokenWhiteList.AddToken(r_td.Id, r_td.Expires);

         return new TokenModel(
            a_td.Token,
            a_td.AuthScheme,
            r_td.Token,
            a_td.ExpiresIn,
            a_td.Issued,
            a_td.Expires
         );
      }

      private CRefreshTokenDescription ValidateRefreshToken(CRefreshTokenFromClient refreshTokenFromClient)
      {
         // The token provider parses and checks the client token first. The whitelist then rejects
         // it when ReleaseToken returns false, and the ArgumentException makes the wrapper record
         // a failed login.
         CRefreshTokenDescription refreshToken = _tokenProvider.ValidateRefreshToken(refreshTokenFromClient);
         if (!_refreshTokenWhiteList.ReleaseToken(refreshToken.Id))
         {
            throw new ArgumentException($"Token [{refreshToken.Id}] with expiration date [{refreshToken.Expires}] is invalid");
         }

         return refreshToken;
      }
   }
}
