using System;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public interface ITokenProviderSettings
   {
      /// <summary>
      /// Lifetimes of the tokens and codes, each a TimeSpan.
      /// </summary>
      TimeSpan AccessTokenLifetime { get; }
      TimeSpan RefreshTokenLifetime { get; }
      TimeSpan RefreshTokenLifetimeGap { get; }
      TimeSpan MfaTokenLifetime { get; }
      TimeSpan AuthorizationCodeLifetime { get; }
   }
}
