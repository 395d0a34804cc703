/*
 * Collects cluster shared volume (CSV) performance samples reported per host and counter, and
 * later turns them into one metric series set per entity. AccumulateCsvByHost merges each incoming
 * sample into m_CsvByHostSamples, and CalcCsvByHost drains that buffer into the caller's series
 * list. Both hold m_CsvByHostGuard, so accumulation and draining can come from different threads.
 * The class also maps a host's or cluster's Windows version to a CSV version and returns the
 * counter set for that version; the counter table is filled once by the constructor.
 */
using System.Collections.Generic;
using MelneRio.DataProvider.Api;
using System;
using MelneRio.DataLoader.Performance;
using MelneRio.DataProvider.HyperV.Entities;

namespace MelneRio.DataProvider.HyperV.Performance
{
   class ClusterPerfManager
   {
      /// <summary>
      /// Running aggregate for one counter on one entity; each field holds the most recent merge
      /// result, not a history.
      /// </summary>
      class CsvSampleData
      {
         public string         m_Instance;
         public long        m_Value;
         public DateTime       m_Time;
         public int            m_Interval;
      }

      public ClusterPerfManager()
      {
         // The counter table must be filled here, because GetCsvCounters hands it out directly.
         initCsv2Counters();
      }

      /// <summary>
      /// Merges one sample into the buffer, creating the per-entity and per-counter entries on
      /// first sight; the buffer stays until CalcCsvByHost drains it.
      /// </summary>
      public void AccumulateCsvByHost(IMoRef i_Moref, string i_Counter, string i_Instance, long i_Value, DateTime i_SampleTime, int i_Interval)
      {
         lock (m_CsvByHostGuard)
         {
            Dictionary<string, CsvSampleData> metricByHost = null;
            if (!m_CsvByHostSamples.TryGetValue(i_Moref, out metricByHost))
            {
               metricByHost = new Dictionary<string, CsvSampleData>();
               m_CsvByHostSamples.Add(i_Moref, metricByHost);
            }

            bool update = true;
            CsvSampleData data = null;
            if (!metricByHost.TryGetValue(i_Counter, out data))
            {
               data = new CsvSampleData();
               metricByHost.Add(i_Counter, data);
               update = false;
            }
            data.m_Instance = i_Instance;
            // Latency counters keep the worst value seen, and other counters add up across
            // samples. For example, read latencies of 5 and 8 give 8, while reads per second of
            // 100 and 50 give 150.
            if (i_Counter.Contains("Latency") )
               data.m_Value = Math.Max(data.m_Value, i_Value);
            else
               data.m_Value += i_Value;
            // Keeps the newest sample time, so samples arriving out of order never move it back;
            // instance and interval simply take the last caller's values.
            if (data.m_Time < i_SampleTime)
               data.m_Time = i_SampleTime;
            data.m_Interval = i_Interval;
         }
      }

      /// <summary>
      /// Emits one series per buffered counter for each buffered entity and then empties the
      /// buffer, so each batch of samples is reported exactly once.
      /// </summary>
      public void CalcCsvByHost(List<PerfEntityMetric> i_SeriesList)
      {
         lock (m_CsvByHostGuard)
         {
            foreach (var metricByHost in m_CsvByHostSamples)
            {
               var counterMoref = metricByHost.Key;

               // Entities are matched by Type and Value; a match reuses the caller's existing
               // entry, otherwise a new entry is appended to i_SeriesList.
               var cluSeries = i_SeriesList.Find(x => x.Entity.Type == counterMoref.Type && x.Entity.Value == counterMoref.Value);
               if (cluSeries == null)
               {
                  cluSeries = new PerfEntityMetric() { Entity = new MoRef() };
                  cluSeries.Entity.Type = counterMoref.Type;
                  cluSeries.Entity.Value = counterMoref.Value;

                  i_SeriesList.Add(cluSeries);
               }
               var cluSerieData = new List<PerfMetricIntSeries>();
               foreach (var counterData in metricByHost.Value)
               {
                  var counter = counterData.Key;
                  var data = counterData.Value;
                  var il2Series = PerfRetriever.GetPerfSeries(counter, data.m_Instance, data.m_Instance, data.m_Value, data.m_Time, data.m_Interval);
                  cluSerieData.Add(il2Series);
               }

               // Replaces the entry's whole Series array, so any series already on a matched
               // entity are overwritten rather than extended.
               cluSeries.Series = cluSerieData.ToArray();
            }
            // Clearing under the same lock keeps a sample that arrives during the loop from being
            // lost or emitted twice.
            m_CsvByHostSamples.Clear();
         }
      }

      void initCsv2Counters()
      {
         m_ClusterCsv2Counters["csvCache.readBytesSec.average"] = false;
         m_ClusterCsv2Counters["csvCache.readsSec.average"] = false;

         //Should use averages to have trend graphs working

         m_ClusterCsv2Counters["csvFs.writesPerSec.average"] = false;
         m_ClusterCsv2Counters["csvFs.readsPerSec.average"] = false;

         m_ClusterCsv2Counters["csvFs.readLatency.average"] = false;
         m_ClusterCsv2Counters["csvFs.writeLatency.average"] = false;

         m_ClusterCsv2Counters["csvFs.readQueueLength.average"] = false;
         m_ClusterCsv2Counters["csvFs.writeQueueLength.average"] = false;

         m_ClusterCsv2Counters["csvFs.ioReadBytesPerSec.average"] = false;
         m_ClusterCsv2Counters["csvFs.ioWriteBytesPerSec.average"] = false;

         m_ClusterCsv2Counters["csvFs.redirectedReadBytesPerSec.average"] = false;
         m_ClusterCsv2Counters["csvFs.redirectedWriteBytesPerSec.average"] = false;

         m_ClusterCsv2Counters["csvFs.redirectedWriteLatency.average"] = false;
         m_ClusterCsv2Counters["csvFs.redirectedReadLatency.average"] = false;
         m_ClusterCsv2Counters["csvFs.ioWriteLatency.average"] = false;
         m_ClusterCsv2Counters["csvFs.ioReadLatency.average"] = false;

         m_ClusterCsv2Counters["csvFs.ioWritesPerSec.average"] = false;
         m_ClusterCsv2Counters["csvFs.ioReadsPerSec.average"] = false;
         m_ClusterCsv2Counters["csvFs.redirectedWritesPerSec.average"] = false;
         m_ClusterCsv2Counters["csvFs.redirectedReadsPerSec.average"] = false;
      }

      /// <summary>
      /// Builds a new set on each call, so callers may change the result freely.
      /// </summary>
      public HashSet<PerfCategoryInfo.PerfCategory> CsvCategories
      {
         get
         {
            return new HashSet<PerfCategoryInfo.PerfCategory>
            {
               PerfCategoryInfo.PerfCategory.CsvCache,
               PerfCategoryInfo.PerfCategory.CsvFileSystem,
               PerfCategoryInfo.PerfCategory.ClusterCSVVolumeManager,
               PerfCategoryInfo.PerfCategory.csvBlockRedirect,
            };
         }
      }
      /// <summary>
      /// Returns the shared counter dictionary itself, not a copy; changes made by a caller are
      /// seen by every later caller.
      /// </summary>
      public Dictionary<string, bool> GetCsvCounters(int i_Version)
      {
         return selectCsvCounters(i_Version);
      }

      public Dictionary<string, bool> GetCsvCounters(IMoRef i_Host)
      {
         var version = GetCsvVersion(i_Host);
         var csvCounters = selectCsvCounters(version);
         return csvCounters;
      }

      /// <summary>
      /// Maps the parent's Windows version to a CSV version, with 2 as the fallback. For example,
      /// "6.1.7601" gives 1, "6.3.9600" gives 3 and "10.0.17763" gives 3. An unknown parent type
      /// leaves verStr empty, so new Version throws and the default of 2 is kept; a null version
      /// string or a failed cast ends the same way.
      /// </summary>
      public static int GetCsvVersion(IMoRef i_Parent)
      {
         int csvVersion = 2; // Default CSV2
         try
         {
            var verStr = string.Empty;
            switch (i_Parent.Type)
            {
               case "HvHost":
                  verStr = ((HvHost)i_Parent).OsVersion;
                  break;

               case "HvCluster":
                  verStr = ((HvCluster)i_Parent).WinVersion;
                  break;
            }
            var ver = new Version(verStr);
            if (ver.Major == 6)
            {
               switch (ver.Minor)
               {
                  case 0:
                     csvVersion = 1;
                     break;

                  case 1:
                     csvVersion = 1;
                     break;

                  case 2:
                     csvVersion = 2;
                     break;

                  case 3:
                     csvVersion = 3;
                     break;
               }
            }
            else if (ver.Major == 10)
               csvVersion = 3;
         }
         catch
         {

         }
         return csvVersion;
      }

      /// <summary>
      /// Every version, including unknown ones, resolves to m_ClusterCsv2Counters.
      /// </summary>
      Dictionary<string, bool> selectCsvCounters(int i_CsvVersion)
      {
         Dictionary<string, bool> counters = m_ClusterCsv2Counters;
         switch (i_CsvVersion)
         {
            case 2:
               counters = m_ClusterCsv2Counters;
               break;

            case 3:
               counters = m_ClusterCsv2Counters;
               break;

            default:
               counters = m_ClusterCsv2Counters;
               break;
         }
         return counters;
      }
      /// <summary>
      /// Keyed by entity and then by counter name; written only by AccumulateCsvByHost and emptied
      /// by CalcCsvByHost, both under m_CsvByHostGuard.
      /// </summary>
      Dictionary<IMoRef, Dictionary<string, CsvSampleData>> m_CsvByHostSamples = new Dictionary<IMoRef, Dictionary<string, CsvSampleData>>();
      object m_CsvByHostGuard = new object();

      Dictionary<string, bool> m_ClusterCsv2Counters = new Dictionary<string, bool>();

   }
}
