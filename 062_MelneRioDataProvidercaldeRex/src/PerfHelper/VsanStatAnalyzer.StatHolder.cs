/*
 * VsanStatHolder keeps one statistic's samples in a timestamp-ordered linked list, with a single
 * lock guarding the list and the previous-sample fields. Add treats each input as a cumulative
 * counter and stores the change since the last accepted value plus a rate. AddStatic stores the
 * raw value unchanged. After each append the list is trimmed to the last hour, or to only the
 * newest sample when history is off. FlushSamples takes samples out for a time window, and the Get
 * and Find methods read the newest sample.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using MelneRio.DataProvider.Api;
using MelneRio.DataProvider.Api.EntityInterfaces.EvteTo;
using MelneRio.DataProvider.caldeRex.PerfHelper.VimSoap;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public class VsanStatHolder
    {
        /// <summary>
        /// A field left at -1 was not computed, e.g. the first sample has Interval -1 and AddStatic
        /// samples have Div -1.
        /// </summary>
        public class Sample
        {
            public DateTime Timestamp = DateTime.MinValue;
            public double HostTimestamp = -1;
            public double Value = -1;
            public double Avg = -1;
            public double Total = -1;
            public double Div = -1;
            public int Interval = -1;
        }

        public VsanStatHolder(bool i_KeepHistory)
        {
            m_KeepHistory = i_KeepHistory;
        }

        /// <summary>
        /// The loop stops at the first sample at or after i_EndTime; this works because Add rejects
        /// out-of-order samples. Every earlier sample is removed, even one dropped from the buffer
        /// for being before i_StartTime or having no interval. Example: samples at 10:00, 10:01 and
        /// 10:02 flushed for [10:01, 10:02) lose 10:00 and 10:01, and only 10:01 is returned.
        /// </summary>
        public void FlushSamples(DateTime i_StartTime, DateTime i_EndTime, out LinkedList<Sample> o_Buffer)
        {
            lock (m_SamplesLock)
            {
                o_Buffer = new LinkedList<Sample>();
                while (m_Samples.Count > 0 && m_Samples.First.Value.Timestamp < i_EndTime)
                {
                    Sample tmp = m_Samples.First.Value;
                    m_Samples.RemoveFirst();

                    if (tmp.Timestamp >= i_StartTime && tmp.Interval >= 0)
                    {
                        o_Buffer.AddLast(tmp);
                    }
                }
            }
        }

        public double GetLastValue()
        {
            lock (m_SamplesLock)
            {
                if (m_Samples.Count == 0)
                {
                    throw new InvalidOperationException("GetLastValue: There are no values in VsanStatHolder");
                }

                return m_Samples.Last.Value.Value;
            }
        }

        public Sample GetLastSample()
        {
            lock (m_SamplesLock)
            {
                if (m_Samples.Count == 0)
                {
                    // An empty holder throws here, while FindLastSample returns null instead.
                    throw new InvalidOperationException("GetLastValue: There are no values in VsanStatHolder");
                }

                // The stored Sample object itself is returned, so changes to it show up in the
                // list.
                return m_Samples.Last.Value;
            }
        }

        public Sample FindLastSample()
        {
            lock (m_SamplesLock)
            {
                return m_Samples.Count == 0 ? null : m_Samples.Last.Value;
            }
        }

        private void deleteUnusedSamplesIfNeeded()
        {
            if (m_KeepHistory)
            {
                DateTime oldestTime = DateTime.UtcNow - m_HistoryMaxAge;
                // Count > 1 always keeps the newest sample, even one older than an hour, so the
                // last-value readers keep working.
                while (m_Samples.Count > 1 && m_Samples.First.Value.Timestamp < oldestTime)
                {
                    m_Samples.RemoveFirst();
                }
            }
            else
            {
                while (m_Samples.Count > 1)
                {
                    m_Samples.RemoveFirst();
                }
            }
        }

        public void AddStatic(DateTime i_LocalTimestamp, double i_HostTimestamp, double i_Value)
        {
            lock (m_SamplesLock)
            {
                // Equal timestamps count as out of order too. A rejected sample does not update
                // the previous-value fields.
                if (i_Value < 0 || (m_Samples.Count > 0 && m_Samples.Last.Value.Timestamp >= i_LocalTimestamp))
                    // skip negative values and samples coming out of order
                {
                    return;
                }

                // Interval is whole seconds since the last accepted sample, truncated: 10:00:00 to
                // 10:00:30.7 gives 30.
                var sample = new Sample
                { 
                    Total = i_Value,
                    Value = i_Value,
                    Avg = i_Value,
                    Interval = m_PrevLocalTimestamp != null ? (int)(i_LocalTimestamp - m_PrevLocalTimestamp.Value).TotalSeconds : -1,
                    Timestamp = i_LocalTimestamp,
                    HostTimestamp = i_HostTimestamp
                };
                
                m_Samples.AddLast(sample);

                m_PrevValue = i_Value;
                m_PrevHostTimestamp = i_HostTimestamp;
                m_PrevLocalTimestamp = i_LocalTimestamp;

                deleteUnusedSamplesIfNeeded();
            }
        }

        public void Add(DateTime i_LocalTimestamp, double i_HostTimestamp, double i_Value, double? i_Div)
        {
            lock (m_SamplesLock)
            {
                if (i_Value < 0 || (m_Samples.Count > 0 && m_Samples.Last.Value.Timestamp >= i_LocalTimestamp)) // skip negative values and samples coming out of order
                {
                    return;
                }

                // Value is the counter's change: previous 100 and current 160 give 60. If the
                // counter went down, say 200 then 50, Value is -1.
                var sample = new Sample
                {
                    Total = i_Value,                    
                    Div = i_Div ?? -1,
                    Timestamp = i_LocalTimestamp,
                    HostTimestamp = i_HostTimestamp,
                    Interval = (m_PrevLocalTimestamp != null) ? (int)(i_LocalTimestamp - m_PrevLocalTimestamp.Value).TotalSeconds : -1,
                    Value = m_PrevValue == null || m_PrevValue.Value > i_Value ? -1 : i_Value - m_PrevValue.Value
                };

                double avg = -1;

                if (i_Div == null)
                {
                    // The rate needs an advancing host timestamp but divides by local elapsed
                    // seconds: a change of 60 over 30 local seconds gives 2. Both previous
                    // timestamps are set together, so reading m_PrevLocalTimestamp.Value here is
                    // covered.
                    if (m_PrevHostTimestamp != null && i_HostTimestamp > m_PrevHostTimestamp)
                    {
                        TimeSpan deltaLocalTime = i_LocalTimestamp - m_PrevLocalTimestamp.Value;
                        avg = sample.Value / deltaLocalTime.TotalSeconds;     // Local time is more accurate than host
                    }
                }
                else
                {
                    // With a divisor, a change of 60 and Div 4 give 15; a divisor of zero or less
                    // gives 0.
                    avg = i_Div.Value > 0 ? sample.Value / i_Div.Value : 0;
                }

                // The cast truncates toward zero, so any avg above -1 passes. A reset counter's -1
                // change leaves Avg at -1.
                if ((long)avg >= 0)
                {
                    sample.Avg = avg;
                }

                m_Samples.AddLast(sample);

                m_PrevValue = i_Value;
                m_PrevHostTimestamp = i_HostTimestamp;
                m_PrevLocalTimestamp = i_LocalTimestamp;

                deleteUnusedSamplesIfNeeded();
            }
        }

        private readonly LinkedList<Sample> m_Samples = new LinkedList<Sample>();
        private readonly object m_SamplesLock = new object();

        /// <summary>
        /// This is the trim window used when history is kept.
        /// </summary>
        private readonly TimeSpan m_HistoryMaxAge = TimeSpan.FromHours(1);
        /// <summary>
        /// Add and AddStatic both update these previous-sample fields, so a delta in Add is always
        /// taken against the last accepted value of either kind.
        /// </summary>
        private double? m_PrevValue = null;
        private double? m_PrevHostTimestamp = null;
        private DateTime? m_PrevLocalTimestamp = null;
        private readonly bool m_KeepHistory;

    }

    public partial class VsanStatAnalyzer
    {
    }
}
