using System;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Common.AspNetCore.Middleware.Throttling
{
   /// <summary>
   /// The clock of the request counters.
   /// </summary>
   public class DateTimeProvider
   {
      public virtual DateTime UtcNow => DateTime.UtcNow;
   }
}
