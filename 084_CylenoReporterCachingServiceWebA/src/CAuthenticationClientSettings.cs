/*
 * Per-client authentication settings that stamp their own creation time in UTC, so a
 * CTimeBasedConcurrentDictionary can expire them by age.
 */
using System;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   public class CAuthenticationClientSettings: IHaveCreationTime
   {
      public DateTime CreationTime { get; }
      public bool UseShortTermRefresh { get; } = false;

      public string Username { get; }

      public CAuthenticationClientSettings(bool useShortTermRefresh, string username)
      {
         UseShortTermRefresh = useShortTermRefresh;
         Username = username;
         // UTC is needed because the dictionary measures age against DateTime.UtcNow.
         CreationTime = DateTime.UtcNow;
      }
   }
}
