/*
 * Turns one host JSON sample of DOM object counters into read and write statistics and
 * display-ready series. Each update hands the first JSON object to the read group, then the write
 * group. Each group pulls its count, byte and latency-sum properties into its own holders. The
 * last sample of each raw holder is then copied into a matching formatted holder when its average
 * is non-negative, with latency divided by 1000 and bytes by 1024.
 */
using System;
using System.Dynamic;
using MelneRio.DataProvider.caldeRex.Properties;
using MelneRio.DataProvider.caldeRex.Wsdl;
using MelneRio.DataProvider.caldeRex.PerfHelper;
using DateTime = System.DateTime;
using Debug = System.Diagnostics.Debug;

namespace MelneRio.DataProvider.caldeRex.PerfHelper;

public partial class VsanStatAnalyzer
    {
        /// <summary>
        /// Keeps raw per-direction counters in two groups and derived series in six formatted
        /// holders, all fed from one JSON object per update.
        /// </summary>
        public class DomObjectStats : StatsBase
        {
            public class Group
            {
                private readonly string Name;
                private readonly string m_CountPropName;
                private readonly string m_BytesPropName;
                private readonly string m_LatencyPropName;
                private string m_LatencySqPropName;
                private string m_CongestionPropName;

                public VsanStatHolder Count = new VsanStatHolder(false);
                public VsanStatHolder Bytes = new VsanStatHolder(false);
                public VsanStatHolder Latency = new VsanStatHolder(false);

                /// <summary>
                /// Property names are the group name plus fixed suffixes, so "read" looks up
                /// "readCount", "readBytes" and "readLatencySumUs".
                /// </summary>
                public Group(string i_Name)
                {
                    Name = i_Name;
                    m_CountPropName = Name + "Count";
                    m_BytesPropName = Name + "Bytes";
                    m_LatencyPropName = Name + "LatencySumUs";
                    m_LatencySqPropName = Name + "LatencySqSumUs";
                    m_CongestionPropName = Name + "CongestionSum";
                }

                /// <summary>
                /// The count is added first; while Count has no last sample, as can happen on early
                /// calls, bytes and latency are skipped for that update.
                /// </summary>
                public void Update(dynamic i_JsonData, DateTime i_CurrentUtcTime, double i_HostTiestamp)
                {
                    var count = i_JsonData[m_CountPropName].Value;
                    Count.Add(i_CurrentUtcTime, i_HostTiestamp, count, null);
                    if (Count.FindLastSample() is null)
                        return;

                    var bytes = i_JsonData[m_BytesPropName].Value;
                    Bytes.Add(i_CurrentUtcTime, i_HostTiestamp, bytes, null);

                    var latency = i_JsonData[m_LatencyPropName].Value;
                    // Latency alone gets the count's last value as the fourth argument, where the
                    // count and byte adds pass null.
                    Latency.Add(i_CurrentUtcTime, i_HostTiestamp, latency, Count.GetLastValue());
                }
            }
            public const string NameCompmgr = "hostsystem:compmgr";
            public const string NameTotal = "hostsystem:total";

            public Group Read = new Group("read");
            public Group Write = new Group("write");

            /// <summary>
            /// These holders are filled only through AddStatic below and are built with true, where
            /// the raw group holders use false.
            /// </summary>
            public VsanStatHolder FormattedReadIo = new VsanStatHolder(true);
            public VsanStatHolder FormattedWriteIo = new VsanStatHolder(true);

            public VsanStatHolder FormattedReadLatency = new VsanStatHolder(true);
            public VsanStatHolder FormattedWriteLatency = new VsanStatHolder(true);

            public VsanStatHolder FormattedReadRate = new VsanStatHolder(true);
            public VsanStatHolder FormattedWriteRate = new VsanStatHolder(true);

            public DomObjectStats(HostSystem i_HostSystem, string i_Uuid, string i_Name)
            : base(i_HostSystem, i_Uuid, i_Name)
            {

            }

            /// <summary>
            /// Only the first element of the params array is read, and Read must run before Write
            /// so both groups see the same sample time.
            /// </summary>
            protected override void updateImpl(DateTime i_CurrentUtcTime, double i_HostTimestamp, params dynamic[] i_JsonData)
            {
                dynamic o = i_JsonData[0];
                Read.Update(o, i_CurrentUtcTime, i_HostTimestamp);
                Write.Update(o, i_CurrentUtcTime, i_HostTimestamp);

                VsanStatHolder.Sample sample = Read.Count.FindLastSample();
                // The cast truncates toward zero, so an average of -0.5 becomes 0 and is kept,
                // while -1.2 becomes -1 and is skipped.
                if (sample is not null && (long)sample.Avg >= 0)
                    FormattedReadIo.AddStatic(i_CurrentUtcTime, i_HostTimestamp, sample.Avg);

                sample = Write.Count.FindLastSample();
                if (sample is not null && (long)sample.Avg >= 0)
                    FormattedWriteIo.AddStatic(i_CurrentUtcTime, i_HostTimestamp, sample.Avg);

                sample = Read.Latency.FindLastSample();
                if (sample is not null && (long)sample.Avg >= 0)
                    FormattedReadLatency.AddStatic(i_CurrentUtcTime, i_HostTimestamp, sample.Avg / 1000.0);

                sample = Write.Latency.FindLastSample();
                if (sample is not null && (long)sample.Avg >= 0)
                    FormattedWriteLatency.AddStatic(i_CurrentUtcTime, i_HostTimestamp, sample.Avg / 1000.0);

                sample = Read.Bytes.FindLastSample();
                if (sample is not null && (long)sample.Avg >= 0)
                    FormattedReadRate.AddStatic(i_CurrentUtcTime, i_HostTimestamp, sample.Avg / 1024.0);

                sample = Write.Bytes.FindLastSample();
                if (sample is not null && (long)sample.Avg >= 0)
                    FormattedWriteRate.AddStatic(i_CurrentUtcTime, i_HostTimestamp, sample.Avg / 1024.0);
            }
        }
    }
