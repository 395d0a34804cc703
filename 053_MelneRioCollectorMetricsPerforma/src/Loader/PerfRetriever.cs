/*
 * Loads performance counters for one host through a WMI loader and turns each sample into
 * composition records, returned as one set. Callers register delegates keyed by a context string
 * id, and these map a counter instance to one or more managed objects. LoadHostPerformance then
 * runs the host's query and works out the sample interval from that host's previous sample time.
 * It calls the optional additional-load callback and hands the results to prepareDataCache, which
 * builds records through the record factory passed in. Shared state includes a lock-guarded list
 * of per-host sample times and a table of latency counters whose values are scaled by 1E9.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using MelneRio.Collector.Foundation;
using MelneRio.Collector.Foundation.Connector;

namespace MelneRio.Collector.Metrics.Performance.Loader
{
   using LatencyCounters = Dictionary<string, bool>;

   public class PerfRetriever
   {
      #region Types
      /// <summary>
      /// Per-host load context: the query to run, the entities and target address handed to the
      /// moref delegate, and StringId, which selects that delegate.
      /// </summary>
      public class PerfHostInfo
      {
         public string HostName = string.Empty;
         public string VmDnsName = string.Empty;
         public string VmId = string.Empty;
         public List<IMoRef> Entities = new List<IMoRef>();
         public string StringId = string.Empty;
         public IMoRef MoRef;
         public PerfQuery Query;
         public bool TryDirect;

         public string GetTargetAddress()
         {
            // Prefers the VM DNS name and falls back to HostName when it is null or empty, so
            // VmDnsName "" with HostName "h1" gives "h1".
            return !string.IsNullOrEmpty(VmDnsName) ? VmDnsName : HostName;
         }
      }
      #endregion

      #region Private Members
      private bool                                    m_ReconnectEveryCycle;
      private List<HostSampleInfo>                    m_HostSampleInfo = new List<HostSampleInfo>();
      /// <summary>
      /// Lock held by updateHostSampleInfo while it searches and changes m_HostSampleInfo.
      /// </summary>
      private object                                  m_HostSampleInfoGuard = new object();

      /// <summary>
      /// Used only for a host's first sample, when there is no earlier sample time to measure from.
      /// </summary>
      private int                                     m_Interval = 120;       // метрики снимаются по-умолчанию раз в 2 мин
      private object                                  m_PerfGuard = new object();
      /// <summary>
      /// Maps latency counter names to a flag that isLatencyCounter sets to true once the name is
      /// seen; membership alone decides the scaling in adjustValue.
      /// </summary>
      private LatencyCounters                         m_LatencyCounters = new LatencyCounters();

      /// <summary>
      /// Upper bound in seconds for a computed interval; longer gaps between samples are clamped to
      /// it.
      /// </summary>
      private int                                     m_MaxPossibleInterval = 1800;

      /// <summary>
      /// Keyed by PerfHostInfo.StringId; AddMorefDelegate keeps the first delegate registered for a
      /// key.
      /// </summary>
      private Dictionary<string, GetMorefDelegate>    m_MorefDelegates = new Dictionary<string, GetMorefDelegate>();
      private List<PerfHostInfo>                      m_ThreadContexts = new List<PerfHostInfo>();
      #endregion

      #region Constructor
      /// <summary>
      /// Fills the latency table here so that values are already scaled on the first load.
      /// </summary>
      public PerfRetriever()
      {
         CategoryInfo = new PerfCategoryInfo();
         initLatencyCounters();
      }
      #endregion

      #region Public Methods
      public bool ReconnectEveryCycle
      {
         set { m_ReconnectEveryCycle = value; }
      }

      public PerfCategoryInfo CategoryInfo { get; set; }

      public int MaxPossibleInterval
      {
         // Values of zero or below are ignored and the previous bound (1800 by default) stays.
         set
         {
            if (value > 0)
               m_MaxPossibleInterval = value;
         }
      }

      public void AddPerfQuery(PerfHostInfo i_Context)
      {
         m_ThreadContexts.Add(i_Context);
      }
        #endregion 

      private void initLatencyCounters()
        {
            // Clearing first lets this run again without Dictionary.Add throwing on a duplicate
            // key; every flag starts as false.
            m_LatencyCounters.Clear();    
            m_LatencyCounters.Add("logicalDisk.avgDiskSecRead.average", false);                     
            m_LatencyCounters.Add("logicalDisk.avgDiskSecWrite.average", false);         
            m_LatencyCounters.Add("physicalDisk.AvgDiskSecPerRead.average", false); 
            m_LatencyCounters.Add("physicalDisk.AvgDiskSecPerWrite.average", false); 
            m_LatencyCounters.Add("csvFs.readLatency.average", false); 
            m_LatencyCounters.Add("csvFs.writeLatency.average", false); 
            m_LatencyCounters.Add("csvFs.redirectedWriteLatency.average", false); 
            m_LatencyCounters.Add("csvFs.redirectedReadLatency.average", false); 
            m_LatencyCounters.Add("csvFs.ioWriteLatency.average", false); 
            m_LatencyCounters.Add("csvFs.ioReadLatency.average", false);     
        }

      /// <summary>
      /// Groups counter names by category into the query, leaving out categories in the skip set. A
      /// category's CategoryInfo is created by its first counter, and TotalOnly comes from that
      /// counter's flag; later counters of the same category don't change it.
      /// </summary>
      public static void AddQueryCounters(List<KeyValuePair<string, bool>> i_Counters, PerfQuery i_Query, HashSet<PerfCategoryInfo.PerfCategory> i_SkippedCategories = null)
      {
         foreach (var counter in i_Counters)
         {
            PerfCategoryInfo.PerfCategory category = PerfCategoryInfo.GetCategory(counter.Key);

                // По конкретной категории счетчиков. Для собираемых с карточки VM - пропускается.
                if (i_SkippedCategories != null && i_SkippedCategories.Contains(category))
                    continue;

            CategoryInfo categoryInfo = null;
            if (!i_Query.Counters.TryGetValue(category, out categoryInfo))
            {
               categoryInfo = new CategoryInfo();
               i_Query.Counters.Add(category, categoryInfo);
               categoryInfo.Category = category;
               categoryInfo.TotalOnly = counter.Value;
            }
            categoryInfo.Counters.Add(counter.Key);
         }
      }

      #region Delegates
      /// <summary>
      /// Invoked after the WMI load and interval calculation and before any record is built, with
      /// the same query and PerfData that prepareDataCache then reads.
      /// </summary>
      public delegate void AdditionalLoadDelegate(string i_HostName, PerfQuery i_Query, PerfData i_Performance, int i_Interval);
      public AdditionalLoadDelegate AdditionalLoadDel { get; set; }

      /// <summary>
      /// Returning true drops every counter of that instance for every resolved object.
      /// </summary>
      public delegate bool SkipInstanceDelegate(string i_InstanceName, PerfCategoryInfo.PerfCategory i_Category);
      public SkipInstanceDelegate SkipInstanceDel { get; set; }


      /// <summary>
      /// May return a single IMoRef, a List&lt;IMoRef&gt; or null; prepareDataCache skips the
      /// instance for null or any other type.
      /// </summary>
      public delegate object GetMorefDelegate(PerfCategoryInfo.PerfCategory i_Category, string i_FullInstance, IMoRef[] i_Entities, string i_ServerName);
      public void AddMorefDelegate(GetMorefDelegate i_Del, string i_StringId = "")
      {
         // A second registration for the same id is ignored without error.
         if (!m_MorefDelegates.ContainsKey(i_StringId))
            m_MorefDelegates.Add(i_StringId, i_Del);
      }
      #endregion

      #region Internal Processing
      public async System.Threading.Tasks.Task<ICompositionSet> LoadHostPerformance(object i_HostInfo,                  
                                                                                    ITarget target,
                                                                                    Func<MoRef, string, string, DateTime, int, long, ICompositionRecord> getRecordFunc,
                                                                                    Guid classId,
                                                                                    System.Threading.CancellationToken cancel,
                                                                                    TimeSpan cancelTimeout)
      {
            string hostName = string.Empty;
            // Stored before anything else because prepareDataCache calls it for every record.
            GetPerfSeries = getRecordFunc;
            {
                try
                {
                  // i_HostInfo must be a PerfHostInfo; any other object makes this cast throw, and
                  // the exception reaches the caller.
                  PerfHostInfo context = (PerfHostInfo)i_HostInfo;
                  IMoRef moRef = context.MoRef;
                  hostName = context.HostName;

                     IPerfLoader loader;
                     try
                     {
                             loader = new PerfWmiLoader(target, cancel);
                     }
                     catch (Exception)
                     {
                         throw;
                     }

                     PerfData performance = new PerfData();

                     await loader.Load(context.Query, performance, cancel, cancelTimeout);
                     int count = performance.Result.Count;

                  // The time is taken after the load has finished; updateHostSampleInfo stores it
                  // and returns this host's previous time.
                  DateTime usedSampleTime = DateTime.UtcNow;

                  DateTime? prevSampleTime = updateHostSampleInfo(hostName, usedSampleTime);
                  int interval = calcInterval(prevSampleTime, usedSampleTime);

                     if (AdditionalLoadDel != null)
                        AdditionalLoadDel(hostName, context.Query, performance, interval);

                     long processedSamples = 0;
                  PooledDeque<ICompositionRecord> cache = prepareDataCache(performance.Result, context, loader, interval, out processedSamples);

                     return new Foundation.Facade.Items.CompositionSetItem()
                     {
                         Class = classId,
                         Records = cache
                     };
                }
                catch (COMException)
                {
                    throw;
                }
                catch (Exception)
                {
                    throw;
                }
            }
      }

      /// <summary>
      /// Gap from 10:00:00 to 10:02:05.4 rounds to 125 s; a 3600 s gap clamps to 1800 by default;
      /// zero or negative (clock moved back) gives 60; no previous time gives m_Interval, 120.
      /// </summary>
      private int calcInterval(DateTime? i_PrevSampleTime, DateTime i_DateTimeNow)
      {
         int interval = m_Interval;
         if (i_PrevSampleTime.HasValue)
         {
            interval = (int)Math.Round((i_DateTimeNow - i_PrevSampleTime.Value).TotalSeconds);
            if (interval > m_MaxPossibleInterval)
               interval = m_MaxPossibleInterval;
            else if (interval <= 0)
               interval = 60;
         }
         return interval;
      }

      private PooledDeque<ICompositionRecord> 
          prepareDataCache(Dictionary<PerfCategoryInfo.PerfCategory, List<PropData>> i_Result, 
                           PerfHostInfo i_Context, 
                           IPerfLoader i_Loader,
                           int i_Interval, 
                           out long o_TotalSamplesProcessed)
      {
        o_TotalSamplesProcessed = 0;
        // A second timestamp, shared by every record in the set and slightly later than the one
        // used for the interval.
        DateTime usedSampleTime = DateTime.UtcNow;

        PooledDeque<ICompositionRecord> warehouseRecords = new PooledDeque<ICompositionRecord>();

        foreach (var item in i_Result)
        {
          PerfCategoryInfo.PerfCategory category = item.Key;
          foreach (var propData in item.Value)
          {
            // An exception stops only the current instance; records already added for it remain,
            // and the loop goes on with the next instance.
            try
            {
              if (SkipInstanceDel != null && SkipInstanceDel(propData.Instance, category))
                continue;

              GetMorefDelegate getMoRef = null;

              // Without a delegate for the context's StringId every instance is skipped, so the
              // set comes back empty.
              if (!m_MorefDelegates.TryGetValue(i_Context.StringId, out getMoRef) || getMoRef == null)
                continue;

              object getMoRefResult = getMoRef(category, propData.Instance, i_Context.Entities.ToArray(), i_Context.GetTargetAddress());

              if (getMoRefResult == null)
                continue;

              List<IMoRef> moRefCopies;
              // A single result is wrapped in a list so both shapes share one loop; each resolved
              // object gets its own copy of all the instance's counters.
              if (getMoRefResult is IMoRef)
              {
                moRefCopies = new List<IMoRef>();
                moRefCopies.Add((IMoRef)getMoRefResult);
              }
              else if (getMoRefResult is List<IMoRef>)
              {
                moRefCopies = (List<IMoRef>)getMoRefResult;
              }
              else
                continue;

              foreach (var moRef in moRefCopies)
              {
                // PUBLISH COUNTERS
                foreach (var counter in propData)
                {
                  // Counted before the instance lookup below, so the total includes samples that
                  // are then skipped.
                  o_TotalSamplesProcessed++;

                                string localCounter = null;

                                // Heartbeat names come from the query instead of the loader: the
                                // one configured heartbeat counter, or null.
                                if (category == PerfCategoryInfo.PerfCategory.VmHeartbeat)
                                    localCounter = GetVmHeartbetCounter(i_Context.Query);
                                else
                                    localCounter = i_Loader.GetCounter(category, counter.Key, propData.Instance);

                                KeyValuePair<string, string> instance;
                  try
                  {
                                    // A failed lookup skips just this counter for this object.
                                    instance = this.CategoryInfo.GetInstance(category, propData.Instance, moRef);
                  }
                  catch
                  {
                    continue;
                  }

                                long adjustedValue = adjustValue(localCounter, counter.Value);

                    // The cast throws if the resolved object is not a MoRef, and the outer catch
                    // then drops the rest of the instance.
                    ICompositionRecord record = GetPerfSeries((MoRef)moRef, localCounter, instance.Key, usedSampleTime, i_Interval, adjustedValue);
                                warehouseRecords.Add(record);
                }
              }
            }
            catch (Exception)
            {
            }
          }
        }

        return warehouseRecords;
      }
      public static string GetVmHeartbetCounter(PerfQuery i_Query)
      {
         CategoryInfo counterInfo = null;
         // Null when the query has no heartbeat category or that category holds anything other
         // than exactly one counter.
         if (!i_Query.Counters.TryGetValue(PerfCategoryInfo.PerfCategory.VmHeartbeat, out counterInfo))
            return null;

         if (counterInfo.Counters.Count != 1)
            return null;

         return counterInfo.Counters[0];
      }

      private long adjustValue(string i_Counter, object i_Value)
      {
         long rawValue = 0;

         // Latency example: 0.0042 becomes 4,200,000. Other counters: 37.9 becomes 37, as the cast
         // truncates toward zero. A null value converts to 0.
         if (isLatencyCounter(i_Counter))
            rawValue = (long)(Convert.ToDouble(i_Value) * 1E9);
         else
            rawValue = (long)Convert.ToDouble(i_Value);

         return rawValue;
      }

    private Func<MoRef, string, string, DateTime, int, long, ICompositionRecord> GetPerfSeries
    {
      get;
      set;
    }


    /// <summary>
    /// Lookup uses the dictionary's default case-sensitive comparer; a hit also marks the counter
    /// as seen.
    /// </summary>
    private bool isLatencyCounter(string i_CounterName)
      {
         bool exists = m_LatencyCounters.ContainsKey(i_CounterName);
         if (exists)
            m_LatencyCounters[i_CounterName] = true;
         return exists;

      }

      /// <summary>
      /// IsDeleted supports a mark-and-sweep: marked entries are removed unless an update clears
      /// the flag first.
      /// </summary>
      private class HostSampleInfo
      {
         public string HostName;
         public DateTime LastSampleTime;
         public bool IsDeleted;
      }
      private void clearHostSampleInfo()
      {
         // Marks every host; hosts updated afterwards are unmarked, so deleteHostSampleInfo then
         // removes only hosts not seen since.
         m_HostSampleInfo.ForEach(i_Info => i_Info.IsDeleted = true);
      }
      private void deleteHostSampleInfo()
      {
         m_HostSampleInfo.RemoveAll(i_Info => i_Info.IsDeleted);
      }

      /// <summary>
      /// Linear search by exact host name. A new host is added and gets null back, which makes
      /// calcInterval use the default; otherwise the stored time is returned and replaced.
      /// </summary>
      private DateTime? updateHostSampleInfo(string i_Host, DateTime i_SampleTime)
      {
         DateTime? prevSampleTime = null;
         lock (m_HostSampleInfoGuard)
         {
            HostSampleInfo info = null;
            foreach (HostSampleInfo _info in m_HostSampleInfo)
            {
               if (_info.HostName == i_Host)
               {
                  info = _info;
                  break;
               }
            }
            if (info == null)
            {
               info = new HostSampleInfo();
               info.HostName = i_Host;
               m_HostSampleInfo.Add(info);
            }
            else
               prevSampleTime = info.LastSampleTime;

            info.IsDeleted = false;
            info.LastSampleTime = i_SampleTime;
         }
         return prevSampleTime;
      }
      #endregion
   }
}
