/*
 * Pairs a job state with logs pack information under protobuf fields 1 and 2. ToString prints each
 * on its own indented line, or N/A when it is null.
 */
using ProtoBuf;
using MelneRio.Agent.LogAnalyzer.Core.VcfModels;
using MelneRio.Agent.LogAnalyzer.Scheduler;

namespace MelneRio.Agent.LogAnalyzer.States
{
    [ProtoContract]
    public class LogsCollectionState
    {
        [ProtoMember(1)]
        public JobStateInternal JobState { get; set; }

        [ProtoMember(2)]
        public LogsPackInfo LogsPack { get; set; }

        public override string ToString()
        {
            return $"{nameof(LogsCollectionState)} \r\n\tJobState: {JobState?.ToString() ?? "N/A"}\r\n\tLogsPack: {LogsPack?.ToString() ?? "N/A"}";
        }
    }
}
