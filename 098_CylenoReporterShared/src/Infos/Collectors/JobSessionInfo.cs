/*
 * One job session: its id, name, task type, status with a numeric priority, and nullable start and
 * end times.
 */
using System;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.Collectors
{
    public class JobSessionInfo
    {
        public int JobSessionId { get; set; }
        public string Name { get; set; }
        public SessionsTaskTypes Type { get; set; }
        public ScheduleSessionStatus Status { get; set; }
        public int StatusPriority { get; set; }
        public DateTime? Start { get; set; }
        public DateTime? End { get; set; }
    }
}
