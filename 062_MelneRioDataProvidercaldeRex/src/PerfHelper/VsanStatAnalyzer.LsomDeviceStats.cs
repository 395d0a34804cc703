/*
 * Feeds one parsed stats object into four counters, then derives read, write and total latency and
 * IO series from them. The counters are updated first because every derived value is computed from
 * their new state. Each derived value is recorded only when its check is not negative.
 */
using System;

namespace MelneRio.DataProvider.caldeRex.PerfHelper;

public partial class VsanStatAnalyzer
{
    public partial class LsomDeviceStats : StatsBase
    {
        public partial class Group : FormattedDeviceStats
        {
            public string Name { get; private set; }
            public VsanStatHolder IOs = new VsanStatHolder(false);
            public VsanStatHolder QLatency = new VsanStatHolder(false);
            public VsanStatHolder TLatency = new VsanStatHolder(false);

            /// <summary>
            /// Name can be set only here, because its setter is private.
            /// </summary>
            public Group(string i_Name) => Name = i_Name;
        }

        protected override void updateImpl(DateTime i_CurrentUtcTime, double i_HostTimestamp, params object[] i_JsonData)
        {
            // Only the first element of the params array is read. Its members are resolved at run
            // time, so a wrong shape is found only when these lines execute.
            dynamic jsonData = i_JsonData[0];
            RcRead.Update(jsonData.Value["rcReadQStats"]["rcIOStats"], i_CurrentUtcTime, i_HostTimestamp);
            RcWrite.Update(jsonData.Value["rcWriteQStats"]["rcIOStats"], i_CurrentUtcTime, i_HostTimestamp);
            WbRead.Update(jsonData.Value["WBQStats"]["wbReadIOStats"], i_CurrentUtcTime, i_HostTimestamp);
            WbWrite.Update(jsonData.Value["WBQStats"]["wbWriteIOStats"], i_CurrentUtcTime, i_HostTimestamp);

            // Read latency combines both read counters. Write latency pairs the write counters,
            // and total latency uses all four.
            double val = FormattedDeviceStats.CalcAvgLatency(RcRead, WbRead);
            // Only the check truncates to long: -1.0 is skipped, while 2.7 passes and is stored as
            // 2.7.
            if ((long)val >= 0)
                m_ReadLatency.AddStatic(i_CurrentUtcTime, i_HostTimestamp, val);

            val = FormattedDeviceStats.CalcAvgLatency(RcWrite, WbWrite);
            if ((long)val >= 0)
                m_WriteLatency.AddStatic(i_CurrentUtcTime, i_HostTimestamp, val);

            val = FormattedDeviceStats.CalcAvgLatency(RcRead, WbRead, RcWrite, WbWrite);
            if ((long)val >= 0)
                m_TotalLatency.AddStatic(i_CurrentUtcTime, i_HostTimestamp, val);

            // IO series use sums rather than averages, with the same groupings and the same
            // non-negative gate.
            val = FormattedDeviceStats.CalcSumIo(RcRead, WbRead);
            if ((long)val >= 0)
                m_ReadIo.AddStatic(i_CurrentUtcTime, i_HostTimestamp, val);

            val = FormattedDeviceStats.CalcSumIo(RcWrite, WbWrite);
            if ((long)val >= 0)
                m_WriteIo.AddStatic(i_CurrentUtcTime, i_HostTimestamp, val);

            val = FormattedDeviceStats.CalcSumIo(RcRead, WbRead, RcWrite, WbWrite);
            if ((long)val >= 0)
                m_TotalIo.AddStatic(i_CurrentUtcTime, i_HostTimestamp, val);
        }
    }
}
