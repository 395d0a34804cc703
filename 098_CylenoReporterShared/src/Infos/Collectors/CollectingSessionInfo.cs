/*
 * One collecting session: its session and task ids, its name, its status with a separate numeric
 * priority, optional modified and last-run times, and the type of object it collects.
 */
using System;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.Collectors
{
    public class CollectingSessionInfo
    {
        public int SessionId { get; set; }
        public int TaskId { get; set; }
        public string Name { get; set; }
        public ScheduleSessionStatus Status { get; set; }
        public int StatusPriority { get; set; }
        public DateTime? Modified { get; set; }
        public DateTime? LastRun { get; set; }

        public CollectingObjectType CollectingType { get; set; }
    }
}
