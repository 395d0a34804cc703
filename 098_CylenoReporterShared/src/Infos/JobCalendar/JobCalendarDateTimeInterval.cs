/*
 * A From and To pair of DateTime values, used as JobCalendarSessionInfo.ExcludeIntervals; nothing
 * here checks that From precedes To.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public class JobCalendarDateTimeInterval
    {
        /// <summary>
        ///     From
        /// </summary>
        public DateTime From { get; set; }

        /// <summary>
        ///     To
        /// </summary>
        public DateTime To { get; set; }
    }
}
