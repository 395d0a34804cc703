/*
 * Progress and outcome of collecting: a nullable byte for progress, the status, a manual-start
 * flag, an optional next run time, and task counts for each outcome.
 */
using System;
using Cyleno.Reporter.Shared.Enums;

namespace Cyleno.Reporter.Shared.Infos.Collectors
{
    public class CollectingStatus
    {
        public byte? Progress { get; set; }

        public ScheduleSessionStatus Status { get; set; }

        public bool ManuallyStart { get; set; }

        public DateTime? NextRun { get; set; }

        public int TasksSuccess { get; set; }
        public int TasksWarning { get; set; }
        public int TasksFailed { get; set; }
        public int TasksStopped { get; set; }
    }
}
