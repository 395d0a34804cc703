/*
 * Three integer counters: restricted jobs, VmExceed and AgentExceed.
 */
namespace Cyleno.Reporter.Shared.Infos.JobCalendar
{
    public class JobCalendarRestrictions
    {
        public int RestrictedJobs { get; set; }
        public int VmExceed { get; set; }
        public int AgentExceed { get; set; }
    }
}
