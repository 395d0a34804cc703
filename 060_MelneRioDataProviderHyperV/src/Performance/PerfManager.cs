/*
 * Adapts the provider's performance-manager interface onto one PerfEnum built in the constructor.
 * The setters forward their values to it, and CreateRealtimeEnumByTime reloads counters and
 * excludes, clears host statuses, and returns that same instance on every call.
 */
using System;
using MelneRio.DataLoader.Performance;
using MelneRio.DataProvider.Api;

namespace MelneRio.DataProvider.HyperV.Performance
{
   internal class PerfManager : IPerfManagerHyperV, IPerfManager
   {
      /// <summary>
      /// Read by PerfEnum as the retriever timeout on each load.
      /// </summary>
      public int RtQueryTimeoutSec { get; set; } = -1;
      private PerfEnum m_PerfEnum;

      public PerfManager(Service Service)
      {
         m_PerfEnum = new PerfEnum(Service);
      }

      public int MaxPossibleInterval
      {
         set { m_PerfEnum.MaxPossibleInterval = value; }
      }
      public bool IsLoadVmHeartbeat
      {
         // This setter passes the value it is given on to the enumerator.
         set { m_PerfEnum.IsLoadVmHeartbeat = value; }
      }
      public int CollectionType
      {
         // The int is cast to ECollectionType without a range check.
         set { m_PerfEnum.CollectionType = (ECollectionType)value; }
      }
      public bool ReconnectEveryCycle
      {
         set { m_PerfEnum.ReconnectEveryCycle = value; }
      }

      public IPerfEnum CreateRealtimeEnumByTime(IPerfQuerySpecByTime[] querySpecs, IPerfCounterQuerySpec[] counterQuerySpecs, Int32 desiredInterval, Object cancelEventHandle)
      {
         // When counterQuerySpecs is null, the counters from the previous call stay in place.
         if(counterQuerySpecs != null)
         {
            var counters = new System.Collections.Generic.Dictionary<string, bool>(counterQuerySpecs.Length);
            foreach (var spec in counterQuerySpecs)
               counters[spec.CounterId] = spec.TotalOnly;
            m_PerfEnum.SetCounters(counters);
         }

         // querySpecs must not be null, since SetExcludes iterates it.
         m_PerfEnum.SetExcludes(querySpecs);
         m_PerfEnum.ClearHostStatuses();

         return m_PerfEnum;
      }
   }
}
