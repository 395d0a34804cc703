/*
 * Records one stage of a job for an agent: start time, optional duration, severity, text,
 * exception text and whether it is still running.
 */
using System;
using MelneRio.Agent.Interface.Models;
using ProtoBuf;

namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    [ProtoContract]
    public class JobStageMessage
    {
        [ProtoMember(1)]
        public AgentId AgentId { get; set; }

        [ProtoMember(2)]
        public DateTimeOffset StageStartTime { get; set; }

        [ProtoMember(3)]
        public TimeSpan? Duration { get; set; }

        [ProtoMember(4)]
        public JobStageSeverity Severity { get; set; }

        [ProtoMember(5)]
        public string Info { get; set; }

        [ProtoMember(6)]
        public string Exception { get; set; }

        [ProtoMember(7)]
        public bool IsRunning { get; set; }

        /// <summary>
        /// Severity is left-aligned in seven characters; a null Duration prints empty parentheses,
        /// and the c format prints 90 seconds as 00:01:30.
        /// </summary>
        public override string ToString() => $"{ StageStartTime } ({ Duration:c}) { Severity,-7} { Info }";

    }
}
