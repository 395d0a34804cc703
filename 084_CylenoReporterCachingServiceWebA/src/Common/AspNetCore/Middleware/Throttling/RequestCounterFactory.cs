using System;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Common.AspNetCore.Middleware.Throttling
{
   /// <summary>
   /// Every counter it creates shares the clock passed in here.
   /// </summary>
   public class RequestCounterFactory
   {
      private readonly DateTimeProvider _clock;

      public RequestCounterFactory(DateTimeProvider clock)
      {
         _clock = clock;
      }

      public RequestCounter Create(TimeSpan timeUnit, int maxRequestsPerTimeUnit)
      {
         return new RequestCounter(_clock, timeUnit, maxRequestsPerTimeUnit);
      }
   }
}
