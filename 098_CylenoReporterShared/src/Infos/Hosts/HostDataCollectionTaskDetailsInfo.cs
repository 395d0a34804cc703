/*
 * One task detail for a host's data collection: status, action text and an optional start time.
 */
using System;
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class HostDataCollectionTaskDetailsInfo
    {
        public DataCollectionTaskDetailStatus Status { get; set; }

        public string Action { get; set; }

        public DateTime? StartTime { get; set; }
    }
}
