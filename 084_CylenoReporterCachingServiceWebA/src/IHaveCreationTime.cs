using System;

namespace Cyleno.Reporter.CachingService.WebApi.Framework
{
   /// <summary>
   /// A value whose age CTimeBasedConcurrentDictionary measures; CreationTime is in UTC.
   /// </summary>
   public interface IHaveCreationTime
   {
      DateTime CreationTime { get; }
   }
}
