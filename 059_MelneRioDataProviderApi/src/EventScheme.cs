using System;

namespace MelneRio.DataProvider.Api
{
   /// <summary>
   /// The numeric schemes of IEventExclude.EventScheme: which provider's event types an exclusion names. 0 is the
   /// Windows event log ("id provider" types, read by the Hyper-V provider).
   /// </summary>
   public static class EventScheme
   {
      public const int GeneralEvent = 1;
      public const int EVT_SCVMM = 2;
   }
}
