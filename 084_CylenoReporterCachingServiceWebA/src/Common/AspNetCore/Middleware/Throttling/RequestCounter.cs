using System;

namespace Cyleno.Reporter.CachingService.WebApi.Framework.Common.AspNetCore.Middleware.Throttling
{
   /// <summary>
   /// Counts the requests of one client to one endpoint in fixed windows of one time unit; the
   /// count starts again with the first request after a window has passed.
   /// </summary>
   public sealed class RequestCounter
   {
      private readonly DateTimeProvider _clock;
      private readonly TimeSpan _timeUnit;
      private readonly int _maxRequests;
      private readonly object _lock = new object();
      private DateTime _windowStart;
      private int _count;

      public RequestCounter(DateTimeProvider clock, TimeSpan timeUnit, int maxRequests)
      {
         _clock = clock;
         _timeUnit = timeUnit;
         _maxRequests = maxRequests;
         _windowStart = clock.UtcNow;
      }

      /// <summary>
      /// Counts the request and tells whether it is within the limit of the current window.
      /// </summary>
      public bool TryAddRequest()
      {
         lock (_lock)
         {
            DateTime now = _clock.UtcNow;
            if (now - _windowStart >= _timeUnit)
            {
               _windowStart = now;
               _count = 0;
            }

            if (_count >= _maxRequests)
            {
               return false;
            }

            _count++;
            return true;
         }
      }

      public bool IsExpired
      {
         get
         {
            lock (_lock)
            {
               return _clock.UtcNow - _windowStart >= _timeUnit;
            }
         }
      }
   }
}
