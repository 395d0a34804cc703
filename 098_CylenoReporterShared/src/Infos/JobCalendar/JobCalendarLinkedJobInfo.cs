/*
 * Identifies a related job by uid, name and type only.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public class JobCalendarLinkedJobInfo
    {
        public Guid JobUid { get; set; }
        public string Name { get; set; }
        public JobCalendarJobType Type { get; set; }
    }
}
