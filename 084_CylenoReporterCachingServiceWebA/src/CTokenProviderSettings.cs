/*
 * Exposes WebApiHostConfiguration through ITokenProviderSettings. Access and refresh lifetimes are
 * read from the options Value on each get. The gap, MFA and authorization-code lifetimes come from
 * static SOptions members, not from the injected configuration.
 */
using System;
using Microsoft.Extensions.Options;
using Cyleno.Reporter.CachingService.Common.Models.Configuration;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
	public class CTokenProviderSettings : ITokenProviderSettings
	{
		public CTokenProviderSettings(IOptions<WebApiHostConfiguration> settings)
		{
			_settings = settings;
		}
		public TimeSpan AccessTokenLifetime => _settings.Value.AccessTokenLifetime;

		public TimeSpan RefreshTokenLifetime => _settings.Value.RefreshTokenLifetime;

		public TimeSpan RefreshTokenLifetimeGap => SOptions.RefreshTokenLifetimeGap;

		public TimeSpan MfaTokenLifetime => SOptions.MfaTokenLifetime;

		public TimeSpan AuthorizationCodeLifetime => SOptions.AuthorizationCodeLifetime;

		private readonly IOptions<WebApiHostConfiguration> _settings;
	}
}
