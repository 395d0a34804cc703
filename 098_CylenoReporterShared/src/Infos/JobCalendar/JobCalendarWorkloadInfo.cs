/*
 * One heatmap bucket between StartTime and EndTime with its run count and fill value.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public class JobCalendarWorkloadInfo
    {
        public int Runs { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary> Fill percentage: 0-100 </summary>
        public double Fill { get; set; }
    }
}
