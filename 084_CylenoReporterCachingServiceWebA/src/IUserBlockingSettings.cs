using System;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public interface IUserBlockingSettings
   {
      /// <summary>
      /// Separate block periods and failure limits for a user and for an IP address.
      /// </summary>
      TimeSpan BlockingUserTimePeriod { get; }
      TimeSpan BlockingIpTimePeriod { get; }
      int MaxFailedUserAttempts { get; }
      int MaxFailedIpAttempts { get; }
   }
}
