/*
 * Feeds one JSON sample into the IO, queue-latency and total-latency series, then sets FormattedIo
 * and FormattedLatency from the latest averages.
 */
using System;
using System.Collections.Concurrent;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using NLog;

namespace MelneRio.DataProvider.caldeRex.PerfHelper
{
    public partial class VsanStatAnalyzer
    {
        public partial class LsomDeviceStats : StatsBase
        {
            public partial class Group : FormattedDeviceStats
            {
                public void Update(dynamic i_JsonData, DateTime i_CurrentUtcTime, double i_HostTimestamp)
                {
                    IOs.Add(i_CurrentUtcTime, i_HostTimestamp, i_JsonData["nrIOs"].Value, null);

                    // Queue time is recorded only when both the ordered and unordered totals are
                    // present; otherwise QLatency gets no new sample.
                    bool hasQTime = i_JsonData["totalQTimeOrdered"] != null && i_JsonData["totalQTimeUnordered"] != null;
                    if (hasQTime)
                    {
                        // The two queue totals are summed, and the latest IO value is passed with
                        // them, as for total latency below.
                        QLatency.Add(i_CurrentUtcTime, i_HostTimestamp, i_JsonData["totalQTimeOrdered"].Value + i_JsonData["totalQTimeUnordered"].Value, IOs.GetLastValue());
                    }

                    TLatency.Add(i_CurrentUtcTime, i_HostTimestamp, i_JsonData["totalLatency"].Value, IOs.GetLastValue());
                    // Without queue times, qLatency is 0, so the result is total latency alone.
                    double qLatency = hasQTime ? QLatency.GetLastSample().Avg : 0d;
                    double tLatency = TLatency.GetLastSample().Avg;

                    // If either average truncates to a negative long, the result is -1; otherwise,
                    // for example, q=200 and t=800 give 1.0.
                    FormattedLatency = ((long)qLatency >= 0 && (long)tLatency >= 0) ? (qLatency + tLatency) / 1000 : -1d;
                    FormattedIo = IOs.GetLastSample().Avg;
                }
            }
        }
    }
}
