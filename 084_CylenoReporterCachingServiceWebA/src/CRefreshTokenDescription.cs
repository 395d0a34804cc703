/*
 * Carries one refresh token's data (the signed JWT string, its id, expiry, username and short-term
 * flag) together with the session identity; all values are set only in the constructor.
 */
using System;
using Cyleno.Reporter.CachingService.WebApi.Framework.Authentication;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
	public class CRefreshTokenDescription
	{
		public UserSessionIdentity UserSessionIdentity { get; }
		public string Token { get; private set; }
		public string Username { get; private set; }
		public Guid Id { get; private set; }
		public DateTime Expires { get; private set; }
		public bool IsShortTerm { get; private set; }

		public CRefreshTokenDescription(UserSessionIdentity sessionIdentity, string token, Guid id, DateTime expires, string username, bool isShortTerm)
		{
			this.UserSessionIdentity = sessionIdentity;
			this.Token = token;
			this.Id = id;
			this.Expires = expires;
			this.Username = username;
			this.IsShortTerm = isShortTerm;
		}
	}
}
