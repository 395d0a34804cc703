/*
 * Base COM interface for performance collection. It has a write-only RtQueryTimeoutSec and one
 * factory that builds an IPerfEnum from time-ranged entity specs, counter specs, a desired
 * interval and an untyped cancel handle.
 */
using System;
using System.Runtime.InteropServices;

namespace MelneRio.DataProvider.Api
{
   [
   ComVisible(true),
   InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
   Guid("8FE6ECA1-8F51-4b08-86D9-1E0F9046D6ED"), 
   ]
   public interface IPerfManager
   {
      int RtQueryTimeoutSec { set; }

      IPerfEnum CreateRealtimeEnumByTime(IPerfQuerySpecByTime[] querySpecs, 
                                         IPerfCounterQuerySpec[] counterQuerySpecs, 
                                         int desiredInterval,
         object cancelEventHandle);
   }
}
