/*
 * Issues access tokens for two grant types: an authorization code or a refresh token. Each path
 * passes the credential and the caller's remote IP to the login provider, then maps the returned
 * framework token into the API token model. Any failure, including an unsupported grant type,
 * becomes an unauthorized result that carries the exception message.
 */
using Cyleno.Reporter.CachingService.WebApi.v_latest.Models;
using Cyleno.Reporter.CachingService.WebApi.Framework;
using Microsoft.AspNetCore.Http;

namespace Cyleno.Reporter.CachingService.WebApi
{
    public class TokenControllerImpl : CCylenoControllerImplementationBase
    {
        private readonly ILoginProvider _loginProvider;
        /// <summary>
        /// Gives access to the current request's connection; this class is registered as a
        /// singleton and has no request of its own.
        /// </summary>
        private readonly IHttpContextAccessor _httpContextAccessor;

        public TokenControllerImpl(ILoginProvider loginProvider, IHttpContextAccessor httpContextAccessor) 
        {
            _loginProvider = loginProvider;
            _httpContextAccessor = httpContextAccessor;
        }
        
        internal async Task<CylenoActionResult<TokenModel>> CreateOrRefreshToken(TokenLoginSpec spec)
        {
            try
            {
                switch (spec.GrantType)
                {
                    case ELoginGrantType.Refresh_token:
                        return await CreateTokenFromRefreshToken(spec.RefreshToken);
                    case ELoginGrantType.Authorization_code:
                        return await CreateTokenFromAuthorizationCode(spec.Code);
                }
                // Reached only for grant types other than the two handled; the exception is caught
                // just below and turned into an unauthorized result.
                throw new NotSupportedException(spec.GrantType.ToString());
            }
            catch (Exception ex)
            {
                // Every exception ends here, whether it comes from the provider, a missing
                // HttpContext or a null remote address, and it is returned as unauthorized with
                // its message.
                return Unauthorized(ex.Message);
            }
        }
        
        private async Task<TokenModel> CreateTokenFromAuthorizationCode(string authorizationCode)
        {
            // If there is no current HttpContext or no remote address, this line throws and the
            // caller turns the error into unauthorized.
            var remoteIp = _httpContextAccessor.HttpContext.Connection.RemoteIpAddress.ToString();
            var tokenModel = await _loginProvider.AuthenticateByRedirectToken(authorizationCode, remoteIp);
            return Map(tokenModel);
        }
        
        private async Task<CylenoActionResult<TokenModel>> CreateTokenFromRefreshToken(string refreshToken)
        {
            var remoteIp = _httpContextAccessor.HttpContext.Connection.RemoteIpAddress.ToString();
            var tokenModel = await _loginProvider.AuthenticateByRefreshTokenAsync(new CRefreshTokenFromClient(refreshToken), remoteIp);
            return Map(tokenModel);
        }
        
        /// <summary>
        /// Copies the fields by position, so the order of the arguments must match the parameter
        /// order of the API model's constructor.
        /// </summary>
        private static TokenModel Map(Framework.Models.TokenModel src)
        {
            return new TokenModel(
                src.AccessToken,
                src.TokenType,
                src.RefreshToken,
                src.ExpiresIn,
                src.Issued,
                src.Expires);
        }
    }
}
