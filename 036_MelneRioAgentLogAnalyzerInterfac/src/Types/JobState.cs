/*
 * Reports a job's status, its stage messages and an optional progress value, and prints a one-line
 * summary built from the latest stage.
 */
using System.Collections.Generic;
using System.Linq;
using ProtoBuf;

namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    [ProtoContract]
    public class JobState
    {
        [ProtoMember(1)]
        public string JobInfo { get; set; }

        [ProtoMember(2)]
        public JobStatus JobStatus { get; set; }

        [ProtoMember(3)]
        public List<JobStageMessage> StagesInfo { get; set; } = new List<JobStageMessage>();

        [ProtoMember(4)]
        public double? Progress { get; set; }

        /// <summary>
        /// Progress is printed only when set and at least 1, so a value such as 0.5 adds nothing.
        /// </summary>
        public override string ToString() =>
            $"{ JobInfo }: [{JobStatus}] { StagesInfo?.LastOrDefault() }" +
            $"{ (Progress != null && Progress >= 1 ? $"; Progress: { Progress:.} %" : string.Empty) }";

    }
}
