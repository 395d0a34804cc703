/*
 * One entry of an agent's state history: the state, when it began, a description and an optional
 * duration in seconds.
 */
using System;

namespace Cyleno.Reporter.Shared.Infos.Hosts
{
    public class AgentLoganStateHistoryInfo
    {
        public AgentLoganState State { get; set; }
        public DateTime StartTime { get; set; }
        public string Description { get; set; }
        public int? DurationSec { get; set; }
    }
}
