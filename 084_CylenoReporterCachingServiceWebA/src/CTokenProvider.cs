/*
 * Creates and validates RS512-signed JWTs using the certificate from IWebApiCertificateProvider,
 * which is requested again on every call. Access tokens carry audience "access", a name claim
 * holding ReporterUid, and the session identity claim. Refresh tokens use audience "refresh" and
 * add a random token_id and a short_term_expiration flag. ValidateRefreshToken reads those same
 * claims back into a CRefreshTokenDescription. Lifetimes are read from ITokenProviderSettings
 * once, in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using Microsoft.IdentityModel.Tokens;
using System.IdentityModel.Tokens.Jwt;
using Cyleno.Reporter.CachingService.WebApi.Framework.Authentication;
using Cyleno.Reporter.CachingService.Logging;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
	internal sealed class CTokenProvider : ITokenProvider
	{
		/// <summary>
		/// Settings are copied here, so later changes to them are not seen. This also replaces the
		/// 60-minute initializer of _shortTermRefreshGap with the configured gap.
		/// </summary>
		public CTokenProvider(ITokenProviderSettings settings, IWebApiCertificateProvider webApiCertificateProvider)
		{
			if (settings == null)
				throw new ArgumentNullException(nameof(settings));
			this._webApiCertificateProvider = webApiCertificateProvider ?? throw new ArgumentNullException(nameof(webApiCertificateProvider));
			this._accessTokenLifetime = settings.AccessTokenLifetime;
			this._refreshTokenLifetime = settings.RefreshTokenLifetime;
			this._shortTermRefreshGap = settings.RefreshTokenLifetimeGap;
			Log.Message("Set access token lifetime: {0}", _accessTokenLifetime.ToString());
			Log.Message("Set refresh token lifetime: {0}", _refreshTokenLifetime.ToString());
		}

		public CAccessTokenDescription CreateAccessToken(UserSessionIdentity identity)
		{
			return this.CreateAccessTokenInner(identity.ReporterUid.ToString(), CTokenProvider.ACCESS_AUD, this.CreateAdditionalClaims(identity), null);
		}

		public CRefreshTokenDescription CreateRefreshToken(UserSessionIdentity userSessionIdentity, bool useShortTermRefresh, TimeSpan? lifeTimeOverride = null)
		{
			return this.CreateRefreshTokenInner(userSessionIdentity, useShortTermRefresh, lifeTimeOverride);
		}

		/// <summary>
		/// Checks the signature against the current certificate, the "refresh" audience and the
		/// lifetime, but not the issuer; ValidateToken throws on failure. It then requires a JWT
		/// whose alg is not "none" and which has token_id and name claims. A missing short-term
		/// claim means false. Malformed id or flag values make Guid.Parse or bool.Parse throw.
		/// </summary>
		public CRefreshTokenDescription ValidateRefreshToken(CRefreshTokenFromClient refreshTokenFromClient)
		{
			string signedRefreshToken = refreshTokenFromClient.RefreshToken;

			TokenValidationParameters validationParameters = new TokenValidationParameters()
			{
				ValidateIssuerSigningKey = true,
				IssuerSigningKey = new X509SecurityKey(_webApiCertificateProvider.GetSecurityCertificate()),
				ValidateIssuer = false,
				ValidAudience = REFRESH_AUD,
				ValidateLifetime = true
			};

			JwtSecurityTokenHandler tokenHandler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();
			ClaimsPrincipal principal = tokenHandler.ValidateToken(signedRefreshToken, validationParameters, out SecurityToken securityToken);
			var idClaim = principal.Claims.FirstOrDefault(claim => claim.Type == REFRESH_ID);
			var uidClaim = principal.Claims.FirstOrDefault(claim => claim.Type == ClaimTypes.Name);
			var isShortTermRefreshClaim = principal.Claims.FirstOrDefault(claim => claim.Type == REFRESH_SHORT_TERM);
			var jwtSecurityToken = securityToken as JwtSecurityToken;

			if (jwtSecurityToken == null ||
				jwtSecurityToken.Header.Alg.Equals("none", StringComparison.InvariantCultureIgnoreCase) ||
				idClaim == null ||
				uidClaim == null)
			{
				throw new SecurityTokenException("Invalid token");
			}

			Guid id = Guid.Parse(idClaim.Value);
			bool isShortTermRefresh = (isShortTermRefreshClaim != null) ? bool.Parse(isShortTermRefreshClaim.Value) : false;

			if (!UserSessionIdentity.TryParse(principal.Claims, out var userSessionIdentity))
			{
				throw new SecurityTokenException("Invalid token");
			}

			return new CRefreshTokenDescription(userSessionIdentity, signedRefreshToken, id, securityToken.ValidTo, uidClaim.Value, isShortTermRefresh);
		}

		private CRefreshTokenDescription CreateRefreshTokenInner(UserSessionIdentity userSessionIdentity, bool useShortTermRefresh, TimeSpan? lifeTimeOverride = null)
		{
			DateTime now = DateTime.UtcNow;
			// An override wins. Otherwise a short-term token lives for the access lifetime plus
			// the gap, for example 15 + 60 = 75 minutes, and any other token uses the refresh
			// lifetime.
			TimeSpan tokenLifetimeTimeSpan = lifeTimeOverride ?? (useShortTermRefresh
				? _accessTokenLifetime + _shortTermRefreshGap
				: _refreshTokenLifetime);

			DateTime expires = now.Add(tokenLifetimeTimeSpan);

			Guid id = Guid.NewGuid();
			JwtSecurityTokenHandler tokenHandler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();

			SecurityTokenDescriptor tokenDescriptor = new SecurityTokenDescriptor()
			{
				Subject = new ClaimsIdentity(
					new[]
					{
						new Claim(ClaimTypes.Name, userSessionIdentity.ReporterUid.ToString()),
						new Claim(CTokenProvider.REFRESH_ID, id.ToString()),
						new Claim(CTokenProvider.REFRESH_SHORT_TERM, useShortTermRefresh.ToString())
					}
					.Union(new[] { userSessionIdentity.ToClaim() })),
				Audience = CTokenProvider.REFRESH_AUD,
				Expires = expires,
				NotBefore = now,
				SigningCredentials = new SigningCredentials(new X509SecurityKey(_webApiCertificateProvider.GetSecurityCertificate()), SecurityAlgorithms.RsaSha512Signature)
			};

			SecurityToken token = tokenHandler.CreateToken(tokenDescriptor);
			string signedRefreshToken = tokenHandler.WriteToken(token);
			// The expiry returned is token.ValidTo, read from the JWT's whole-second exp value, so
			// it can trail the computed expires by under a second.
			return new CRefreshTokenDescription(userSessionIdentity, signedRefreshToken, id, token.ValidTo, userSessionIdentity.ReporterUid.ToString(), useShortTermRefresh);
		}

		private CAccessTokenDescription CreateAccessTokenInner(string userName, string audience, IEnumerable<Claim> additionalClaims, TimeSpan? lifeTimeOverride = null)
		{
			DateTime now = DateTime.UtcNow;
			DateTime expires = now.Add(lifeTimeOverride ?? _accessTokenLifetime);
			var certificate = _webApiCertificateProvider.GetSecurityCertificate();

			Log.Message("Using certificate: {0} for acess token", certificate.Thumbprint);

			var tokenHandler = new JwtSecurityTokenHandler();
			var tokenDescriptor = new SecurityTokenDescriptor
			{
				Subject = new ClaimsIdentity(
					new[]
					{
						new Claim(ClaimTypes.Name, userName),
					}
					.Union(additionalClaims)),

				Audience = audience,
				Expires = expires,
				NotBefore = now,
				SigningCredentials = new SigningCredentials(new X509SecurityKey(certificate), SecurityAlgorithms.RsaSha512Signature)
			};

			SecurityToken token = tokenHandler.CreateToken(tokenDescriptor);
			string authToken = tokenHandler.WriteToken(token);
			// Duration in seconds between the token's not-before and expiry, rounded by
			// Convert.ToInt32; a 30-minute lifetime gives 1800.
			int tokenDurationSeconds = Convert.ToInt32((token.ValidTo - token.ValidFrom).TotalSeconds);
			return new CAccessTokenDescription(authToken, tokenDurationSeconds, token.ValidFrom, token.ValidTo);
		}

		/// <summary>
		/// The session identity claim lets ValidateRefreshToken and other readers rebuild the
		/// UserSessionIdentity from the token.
		/// </summary>
		private Claim[] CreateAdditionalClaims(UserSessionIdentity sessionIdentity)
		{
			return new[]{
				sessionIdentity.ToClaim()
			};
		}

		public const string ACCESS_AUD = "access";
		private readonly IWebApiCertificateProvider _webApiCertificateProvider;
		private readonly TimeSpan _accessTokenLifetime;
		private readonly TimeSpan _refreshTokenLifetime;
		private readonly TimeSpan _shortTermRefreshGap = TimeSpan.FromMinutes(60);

		private const string REFRESH_AUD = "refresh";
		private const string REFRESH_ID = "token_id";
		private const string REFRESH_SHORT_TERM = "short_term_expiration";
	}
}
