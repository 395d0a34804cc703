/*
 * Declares the contract for creating, reading, validating, refreshing, revoking, deleting and
 * counting stored JWT tokens. Most members are asynchronous and accept an optional
 * CancellationToken. The inspection helpers (GetTokenInfo, CanReadToken, IsTokenExpiredAtTime) and
 * TryValidateToken are synchronous.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Security.Claims;
using System.Threading;
using System.Threading.Tasks;
using MelneRio.TokenProvider.Db;

namespace MelneRio.TokenProvider
{
    public interface IAccessTokenProvider
    {
        Task<JwtTokenPair> CreateTokenPair(TokenRequestData request, CancellationToken cancel = default);
        Task<JwtTokenPair> TryGetTokenPair(int? tokenId, CancellationToken cancel = default);
        /// <summary>
        /// Returns the stored token record and the claims principal together as a tuple.
        /// </summary>
        Task<(DbAccessToken rec, ClaimsPrincipal principal)> ReadAndValidateAccessToken(string token, CancellationToken cancel = default);
        Task<JwtSecurityToken> ValidateAccessToken(string token, CancellationToken cancel = default);
        /// <summary>
        /// Alongside the boolean result, it hands back the principal, the validated token and any
        /// exception through out parameters.
        /// </summary>
        bool TryValidateToken(string token, out ClaimsPrincipal principal, out JwtSecurityToken validatedToken, out System.Exception exception);
        Task<JwtTokenPair> TryRefreshToken(string token, bool isSharedToken, CancellationToken cancel = default);
        /// <summary>
        /// Every filter parameter here has a default, so callers pass only the ones they need.
        /// </summary>
        Task<bool> TryRevokeTickets(string token = null,
            string userSid = null,
            int? onlyForUserId = default, 
            CancellationToken cancel = default);
        Task DeleteToken(int tokenId, CancellationToken cancel = default);
        Task SetTokenState(int tokenId, bool? disabled, CancellationToken cancel = default);
        Task<int> GetUserTokensCount(string userSid, bool onlyActiveSessions = false, int? ignoreToken = default, CancellationToken cancel = default);
        Task RecalculateRefreshTokensLifetimes(CancellationToken cancel = default);
        string GetTokenInfo(string token, bool detailed);
        bool CanReadToken(string token);
        bool IsTokenExpiredAtTime(string token, DateTimeOffset? atTime = null);
    }
}
