/*
 * Keeps per-host vSAN device statistics in two-level dictionaries, first keyed by HostSystem and
 * then by a string key. The DictUpdaterBase helpers find or create entries in those maps.
 * DictionaryUpdater binds to one host's inner map, and disposing it removes every entry whose
 * IsUpdated flag is false. StatsBase.Update runs a subclass's updateImpl and then sets IsUpdated.
 * PlogDeviceStats reads the last sample of each raw holder and derives read, write and total IO
 * and latency series. Throughout, -1 marks a value as unavailable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Vim25Api;
using MelneRio.DataProvider.Api;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public partial class VsanStatAnalyzer
    {
        /// <summary>
        /// Holds one hour, since the TimeSpan constructor takes hours, minutes and seconds.
        /// </summary>
        TimeSpan m_SampleLifetime = new TimeSpan(1, 0, 0);
        /// <summary>
        /// Readonly, so every caller that locks on it shares the same monitor object.
        /// </summary>
        readonly Object m_Lock = new Object();
        public VsanStatAnalyzer()
        {
        }

        public class DictUpdaterBase
        {
            /// <summary>
            /// Get-or-create: returns the stored value when the key exists and never calls the
            /// creator in that case. Otherwise it calls the creator once, stores the result and
            /// returns it.
            /// </summary>
            public static U dictEnsureValueExists<T, U>(Dictionary<T, U> i_Container, T i_Key, Func<U> i_Creator)
            {
                U ret;
                if (!i_Container.TryGetValue(i_Key, out ret))
                {
                    ret = i_Creator.Invoke();
                    i_Container[i_Key] = ret;
                }
                return ret;
            }
            /// <summary>
            /// Two-level get-or-create. When the host has no inner map yet, a new map is created
            /// holding only the fresh value. Otherwise the key is looked up inside the existing
            /// map. Either way the creator runs at most once per call.
            /// </summary>
            public static T dictEnsureValueExists<T>(Dictionary<HostSystem, Dictionary<string, T>> i_Container,
                                        HostSystem i_Host,
                                        string i_Key,
                                        Func<T> i_Creator)
            {
                Dictionary<string, T> hostStats;
                if (!i_Container.TryGetValue(i_Host, out hostStats))
                {
                    hostStats = new Dictionary<string, T>();
                    T newValue = i_Creator.Invoke();
                    hostStats[i_Key] = newValue;
                    i_Container[i_Host] = hostStats;
                    return newValue;
                }

                T lsomDeviceStat;
                if (!hostStats.TryGetValue(i_Key, out lsomDeviceStat))
                {
                    lsomDeviceStat = i_Creator.Invoke();
                    hostStats[i_Key] = lsomDeviceStat;
                }
                return lsomDeviceStat;
            }
            /// <summary>
            /// Lookup that never creates anything: a missing host or a missing key both yield
            /// default(T), which is null for the reference types stored here.
            /// </summary>
            public static T dictFindValue<T>(Dictionary<HostSystem, Dictionary<string, T>> i_Container,
                                        HostSystem i_Host,
                                        string i_Key)
            {
                Dictionary<string, T> hostStats;
                if (!i_Container.TryGetValue(i_Host, out hostStats))
                {
                    // Returning here also skips the inner lookup, so a host with no map needs no
                    // allocation.
                    return default(T);
                }
                T lsomDeviceStat;
                hostStats.TryGetValue(i_Key, out lsomDeviceStat);
                return lsomDeviceStat;
            }
        }
        /// <summary>
        /// The StatsBase constraint is what lets Dispose read IsUpdated on every entry.
        /// </summary>
        public class DictionaryUpdater<T> : DictUpdaterBase, IDisposable where T : StatsBase
        {
            public Dictionary<string, T> Container { get; }

            public DictionaryUpdater(Dictionary<HostSystem, Dictionary<string, T>> i_Container,
                                    HostSystem i_HostSystem)
            {
                // Container is the same inner dictionary instance stored in the outer map. Adds
                // and removes through it are therefore visible to anyone reading the outer
                // dictionary for this host.
                Container = dictEnsureValueExists(i_Container, i_HostSystem, () => new Dictionary<string, T>());
            }

            public void Dispose()
            {
                // ToList takes a snapshot first, because removing from a Dictionary while
                // enumerating it directly throws InvalidOperationException.
                foreach (var data in Container.Where(data => !data.Value.IsUpdated).ToList())
                {
                    // remove only outdated ones
                    Container.Remove(data.Key);
                }
            }
        }

        /// <summary>
        /// Pairs a latency with an IO figure. The parameterless constructor sets both to -1, which
        /// the Calc methods treat as invalid.
        /// </summary>
        public class FormattedDeviceStats
        {
            public double FormattedLatency;
            public double FormattedIo;
            public FormattedDeviceStats()
            {
                FormattedLatency = -1;
                FormattedIo = -1;
            }
            public FormattedDeviceStats(double i_Latency, double i_Io)
            {
                FormattedLatency = i_Latency;
                FormattedIo = i_Io;
            }

            /// <summary>
            /// Sums IO across all entries. If any entry has a negative latency or IO, the result is
            /// -1, even when only the latency is negative. An empty argument list returns 0.
            /// </summary>
            public static double CalcSumIo(params FormattedDeviceStats[] i_Stats)
            {
                if (i_Stats.FirstOrDefault(group => group.FormattedLatency < 0 || group.FormattedIo < 0) != null)
                {
                    return -1;
                }

                double sumIo = 0;
                foreach (var x in i_Stats)
                {
                    sumIo += x.FormattedIo;
                }
                return sumIo;
            }

            /// <summary>
            /// IO-weighted mean latency. For example, latencies 2 and 4 with IO counts 100 and 300
            /// give (200 + 1200) / 400 = 3.5. Any negative field yields -1.
            /// </summary>
            public static double CalcAvgLatency(params FormattedDeviceStats[] i_Stats)
            {
                if (i_Stats.FirstOrDefault(group => group.FormattedLatency < 0 || group.FormattedIo < 0) != null)
                {
                    return -1;
                }

                double sumIo = 0;
                double sumWeightedLatency = 0;
                foreach (var x in i_Stats)
                {
                    sumIo += x.FormattedIo;
                    sumWeightedLatency += x.FormattedLatency * x.FormattedIo;
                }
                // Guards the division: zero total IO, including an empty argument list, returns 0
                // instead of NaN.
                if (sumIo == 0)
                {
                    return 0; // No IO means latency is zero
                }
                return sumWeightedLatency / sumIo;
            }

        }

        public abstract class StatsBase
        {
            public HostSystem HostSystem { get; private set; }
            public string Name { get; private set; }
            public string Uuid { get; private set; }
            /// <summary>
            /// Set to true by Update. DictionaryUpdater.Dispose evicts entries where it is false.
            /// </summary>
            public bool IsUpdated { get; set; }

            /// <summary>
            /// Receives exactly the arguments passed to Update.
            /// </summary>
            abstract protected void updateImpl(DateTime i_CurrentUtcTime, double i_HostTimestamp, params object[] i_JsonData);
            public StatsBase(HostSystem i_HostSystem, string i_Uuid, String i_Name)
            {
                this.HostSystem = i_HostSystem;
                Uuid = i_Uuid;
                Name = i_Name;
            }
            /// <summary>
            /// IsUpdated is set only after updateImpl returns, so if updateImpl throws, the flag
            /// keeps its previous value.
            /// </summary>
            public void Update(DateTime i_CurrentUtcTime, double i_HostTimestamp, params object[] i_JsonData)
            {
                updateImpl(i_CurrentUtcTime, i_HostTimestamp, i_JsonData);
                IsUpdated = true;
            }
        }
        public class PlogDeviceStats : StatsBase
        {
            /// <summary>
            /// The six Raw holders are built with false and the six derived m_ holders with true.
            /// updateImpl reads from the former and writes only to the latter.
            /// </summary>
            public VsanStatHolder RawWriteIOs = new VsanStatHolder(false);
            public VsanStatHolder RawWriteQLatency = new VsanStatHolder(false);
            public VsanStatHolder RawWriteTLatency = new VsanStatHolder(false);
            public VsanStatHolder RawReadIOs = new VsanStatHolder(false);
            public VsanStatHolder RawReadQLatency = new VsanStatHolder(false);
            public VsanStatHolder RawReadTLatency = new VsanStatHolder(false);

            public VsanStatHolder m_ReadLatency = new VsanStatHolder(true);
            public VsanStatHolder m_WriteLatency = new VsanStatHolder(true);
            public VsanStatHolder m_TotalLatency = new VsanStatHolder(true);
            public VsanStatHolder m_ReadIo = new VsanStatHolder(true);
            public VsanStatHolder m_WriteIo = new VsanStatHolder(true);
            public VsanStatHolder m_TotalIo = new VsanStatHolder(true);

            public PlogDeviceStats(HostSystem i_HostSystem, string i_Uuid, String i_Name) : base(i_HostSystem, i_Uuid, i_Name) { }
            protected override void updateImpl(DateTime i_CurrentUtcTime, double i_HostTimestamp, params object[] i_JsonData)
            {
                // Each raw value becomes -1 when its holder has no last sample or that sample's
                // average is negative.
                var sample = RawReadIOs.FindLastSample();
                double rawReadIOs = sample is not null && sample.Avg >= 0 ? sample.Avg : -1;
                sample = RawWriteIOs.FindLastSample();
                double rawWriteIOs = sample is not null && sample.Avg >= 0 ? sample.Avg : -1;

                sample = RawReadQLatency.FindLastSample();
                // Latency averages are divided by 1000 before use, so an average of 2500 becomes
                // 2.5. IO averages are used unscaled.
                double rawReadQLatency = sample is not null && sample.Avg >= 0 ? sample.Avg / 1000 : -1;
                sample = RawReadTLatency.FindLastSample();
                double rawReadTLatency = sample is not null && sample.Avg >= 0 ? sample.Avg / 1000 : -1;

                sample = RawWriteQLatency.FindLastSample();
                double rawWriteQLatency = sample is not null && sample.Avg >= 0 ? sample.Avg / 1000 : -1;
                sample = RawWriteTLatency.FindLastSample();
                double rawWriteTLatency = sample is not null && sample.Avg >= 0 ? sample.Avg / 1000 : -1;

                // Each direction's latency is the sum of its two components, or -1 if either
                // component is -1. The casts to long truncate toward zero, so a component of 0.4
                // still counts as valid.
                double rawReadLatency = (long)rawReadQLatency >= 0 && (long)rawReadTLatency >= 0 ? rawReadQLatency + rawReadTLatency : -1;
                double rawWriteLatency = (long)rawWriteQLatency >= 0 && (long)rawWriteTLatency >= 0 ? rawWriteQLatency + rawWriteTLatency : -1;

                bool IoValid = false;
                // All three IO series get a point only when both read and write IO are valid. This
                // keeps read, write and total IO at the same timestamps.
                if ((long)rawReadIOs >= 0 && (long)rawWriteIOs >= 0)
                {
                    IoValid = true;
                    m_ReadIo.AddStatic(i_CurrentUtcTime, i_HostTimestamp, rawReadIOs);
                    m_WriteIo.AddStatic(i_CurrentUtcTime, i_HostTimestamp, rawWriteIOs);
                    m_TotalIo.AddStatic(i_CurrentUtcTime, i_HostTimestamp, rawReadIOs + rawWriteIOs);
                }

                // Read and write latency are recorded as a pair. Total latency additionally needs
                // valid IO, because it is weighted by IO.
                if ((long)rawReadLatency >= 0 && (long)rawWriteLatency >= 0)
                {
                    m_ReadLatency.AddStatic(i_CurrentUtcTime, i_HostTimestamp, rawReadLatency);
                    m_WriteLatency.AddStatic(i_CurrentUtcTime, i_HostTimestamp, rawWriteLatency);

                    if (IoValid)
                    {
                        // Example: a read latency of 1.5 over 200 IOs and a write latency of 3
                        // over 100 IOs give (300 + 300) / 300 = 2.0. When both IO counts are zero,
                        // the total is 0.
                        var total = FormattedDeviceStats.CalcAvgLatency(new FormattedDeviceStats(rawReadLatency, rawReadIOs),
                                                                         new FormattedDeviceStats(rawWriteLatency, rawWriteIOs));
                        // Drops the -1 that CalcAvgLatency returns for negative inputs.
                        if ((long)total >= 0)
                        {
                            m_TotalLatency.AddStatic(i_CurrentUtcTime, i_HostTimestamp, total);
                        }
                    }
                }
            }
        }

        public partial class LsomDeviceStats : StatsBase
        {
            /// <summary>
            /// Four readonly Group instances, each constructed with its own label string.
            /// </summary>
            readonly Group RcRead = new Group("rcRead");
            readonly Group RcWrite = new Group("rcWrite");
            readonly Group WbRead = new Group("wbRead");
            readonly Group WbWrite = new Group("wbWrite");

            /// <summary>
            /// The same six derived holders as PlogDeviceStats, all built with true.
            /// </summary>
            public VsanStatHolder m_ReadLatency = new VsanStatHolder(true);
            public VsanStatHolder m_WriteLatency = new VsanStatHolder(true);
            public VsanStatHolder m_TotalLatency = new VsanStatHolder(true);
            public VsanStatHolder m_ReadIo = new VsanStatHolder(true);
            public VsanStatHolder m_WriteIo = new VsanStatHolder(true);
            public VsanStatHolder m_TotalIo = new VsanStatHolder(true);

            public LsomDeviceStats(HostSystem i_HostSystem, string i_Uuid, String i_Name) : base(i_HostSystem, i_Uuid, i_Name) { }
        }


        /// <summary>
        /// Host keys are matched through MoRefEqualityComparer rather than default equality, so
        /// distinct HostSystem objects the comparer treats as equal share one inner map.
        /// </summary>
        readonly Dictionary<HostSystem, Dictionary<string, PlogDeviceStats>> m_PlogStats = new Dictionary<HostSystem, Dictionary<string, PlogDeviceStats>>(MoRefEqualityComparer.Instance);

        /// <summary>
        /// Structured like m_PlogStats, holding LsomDeviceStats and DomObjectStats per host.
        /// </summary>
        readonly Dictionary<HostSystem, Dictionary<string, LsomDeviceStats>> m_LsomStats = new Dictionary<HostSystem, Dictionary<string, LsomDeviceStats>>(MoRefEqualityComparer.Instance);
        readonly Dictionary<HostSystem, Dictionary<string, DomObjectStats>> m_DomOwnerStats = new Dictionary<HostSystem, Dictionary<string, DomObjectStats>>(MoRefEqualityComparer.Instance);

        /// <summary>
        /// Per-host sets of UUID strings. Because they are HashSets, adding the same UUID twice
        /// keeps one entry.
        /// </summary>
        readonly Dictionary<HostSystem, HashSet<string>> m_SsdUuids = new Dictionary<HostSystem, HashSet<string>>(MoRefEqualityComparer.Instance);
        readonly Dictionary<HostSystem, HashSet<string>> m_HddUuids = new Dictionary<HostSystem, HashSet<string>>(MoRefEqualityComparer.Instance);
        /// <summary>
        /// Per host, maps one string key to one string value. Assigning an existing key replaces
        /// its value.
        /// </summary>
        readonly Dictionary<HostSystem, Dictionary<string, string>> m_HddToSsdMap = new Dictionary<HostSystem, Dictionary<string, string>>(MoRefEqualityComparer.Instance);

    }
}
