using System;
using System.Linq;
using GrpcProto;
using GrpcReporterProto;
using MelneRio.Enums;
using Cyleno.Reporter.Shared.Dtos;
using Cyleno.Reporter.Shared.Interfaces;

namespace Cyleno.Reporter.GrpcShared
{
	/// <summary>
	/// Conversions between the access manager's tickets and identities and their gRPC messages.
	/// Proto strings cannot hold null, so missing texts go out as empty strings; the wrapper fields
	/// (identity texts, token texts, expiry) keep null as "not set".
	/// </summary>
	public static class GrpcConverters
	{
		/// <summary>
		/// A missing token goes out as an empty string, a missing expiry as 0, and a missing
		/// identity as an empty user and SID. Proto strings cannot carry null.
		/// </summary>
		public static GrpcRefreshedTokenResponse ToGrpcRefreshedTokenResponse( this WebApiTicketInfo ticket )
		{
			return new GrpcRefreshedTokenResponse
			{
				AccessToken = ticket.JwtAccessToken ?? "",
				RefreshToken = ticket.JwtRefreshToken ?? "",
				ExpiresIn = ticket.AccessTokenExpiresIn ?? 0,
				User = ticket.Identity?.Login ?? "",
				UserSid = ticket.Identity?.Sid ?? ""
			};
		}

		public static GrpcTokenForSetupResponse ToGrpcTokenForSetupResponse( this WebApiTicketInfo ticket )
		{
			return new GrpcTokenForSetupResponse
			{
				AccessToken = ticket.JwtAccessToken ?? "",
				RefreshToken = ticket.JwtRefreshToken ?? "",
				ExpiresIn = ticket.AccessTokenExpiresIn ?? 0
			};
		}

		/// <summary>
		/// The wrapper fields keep null, so the client can tell "not set" apart from an empty
		/// value.
		/// </summary>
		public static GrpcWebApiTicketResponse ToGrpcResponse( this WebApiTicketInfo ticket )
		{
			var response = new GrpcWebApiTicketResponse
			{
				Identity = ticket.Identity?.ToGrpcIdentity(),
				AccessToken = ticket.JwtAccessToken,
				RefreshToken = ticket.JwtRefreshToken,
				TokenType = ticket.TokenType,
				ExpiresIn = ticket.AccessTokenExpiresIn,
				Options = (int)ticket.Options
			};
			// Cookies is a repeated field. A null list and an empty list both go out as no
			// cookies.
			if( ticket.Cookies != null )
				response.Cookies.Add( ticket.Cookies.Select( ToGrpcCookie ) );
			return response;
		}

		/// <summary>
		/// The reverse of ToGrpcResponse, for a client of the login call.
		/// </summary>
		public static WebApiTicketInfo ToTicketInfo( this GrpcWebApiTicketResponse response )
		{
			// Cookies is never null here. A ticket sent with a null list comes back with an empty
			// one.
			return new WebApiTicketInfo
			{
				Identity = response.Identity?.ToIdentity(),
				JwtAccessToken = response.AccessToken,
				JwtRefreshToken = response.RefreshToken,
				TokenType = response.TokenType,
				AccessTokenExpiresIn = response.ExpiresIn,
				Options = (AccessTokenFlags)response.Options,
				Cookies = response.Cookies.Select( ToCookieDto ).ToList()
			};
		}

		/// <summary>
		/// Login and Domain come from the parsed login. A null login leaves them null along with
		/// the full name.
		/// </summary>
		public static GrpcLoginIdentity ToGrpcIdentity( this LoginIdentity identity )
		{
			return new GrpcLoginIdentity
			{
				FullUserName = identity.Login,
				Login = identity.Login?.SanLogin,
				Domain = identity.Login?.SanDomain,
				Sid = identity.Sid,
				Role = (int)identity.Role,
				IsAuthenticated = identity.IsAuthenticated,
				IsAuthorized = identity.IsAuthorized,
				ReporterUserId = identity.ReporterUserId,
				AuthenticationError = identity.AuthenticationError?.Message,
				AuthenticationErrorCode = identity.AuthenticationError?.HResult
			};
		}

		/// <summary>
		/// The full user name is parsed again (DOMAIN\login or UPN); the separate login and domain
		/// are used only when it is missing. An error text comes back as a GrpcCallException.
		/// </summary>
		public static LoginIdentity ToIdentity( this GrpcLoginIdentity identity )
		{
			// The full name wins when it is present. Login and Domain are only read without it.
			return new LoginIdentity
			{
				ReporterUserId = identity.ReporterUserId,
				Login = identity.FullUserName != null
					? new LoginParsed( identity.FullUserName, false )
					: new LoginParsed( identity.Login, identity.Domain, null ),
				Sid = identity.Sid,
				Role = (AccessTokenRole)identity.Role,
				IsAuthenticated = identity.IsAuthenticated,
				IsAuthorized = identity.IsAuthorized,
				AuthenticationError = identity.AuthenticationError != null
					? new GrpcCallException( identity.AuthenticationError, null, null, identity.AuthenticationErrorCode )
					: null
			};
		}

		public static WebClientFingerprint ToClientFingerprint( this GrpcClientFingerprint fingerprint )
		{
			return new WebClientFingerprint
			{
				ClientIpAddress = fingerprint.ClientIpAddress,
				ClientUserAgent = fingerprint.ClientUserAgent
			};
		}

		/// <summary>
		/// SameSite is cast by number, so the two enums must keep the same values.
		/// </summary>
		private static HttpCookieDto ToCookieDto( GrpcWebApiTicketResponse.Types.GrpcHttpCookie cookie )
		{
			// Expires is rebuilt from ticks plus offset ticks; a +01:00 offset travels as
			// 36,000,000,000. DateTimeOffset throws if the offset is not whole minutes or is
			// beyond ±14 hours.
			return new HttpCookieDto
			{
				Key = cookie.Key,
				Value = cookie.Value,
				Path = cookie.Path,
				Expires = cookie.Expires is { } expires
					? new DateTimeOffset( expires.Ticks, new TimeSpan( expires.Offset ) )
					: (DateTimeOffset?)null,
				Secure = cookie.Secure,
				HttpOnly = cookie.HttpOnly,
				SameSite = (ReporterWebApiCookieSameSite)cookie.SameSite
			};
		}

		private static GrpcWebApiTicketResponse.Types.GrpcHttpCookie ToGrpcCookie( HttpCookieDto cookie )
		{
			// Null texts go out as empty strings, so after a round trip they read back as ""
			// rather than null.
			return new GrpcWebApiTicketResponse.Types.GrpcHttpCookie
			{
				Key = cookie.Key ?? "",
				Value = cookie.Value ?? "",
				Path = cookie.Path ?? "",
				Expires = cookie.Expires is { } expires
					? new GrpcDateTimeOffset { Ticks = expires.Ticks, Offset = expires.Offset.Ticks }
					: null,
				Secure = cookie.Secure,
				HttpOnly = cookie.HttpOnly,
				SameSite = (int)cookie.SameSite
			};
		}
	}
}
