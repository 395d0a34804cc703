/*
 * Describes a log analysis job sent over protobuf: where it runs, the earliest log time to cover,
 * and optional switches nested in Options.
 */
using System;
using System.Text;
using ProtoBuf;

namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    [ProtoContract]
    public class AnalysisJobConfig
    {
        [ProtoMember(1)]
        public DateTimeOffset LogsStartTime { get; set; }

        [ProtoMember(2)]
        public AnalysisPlacement Placement { get; set; }

        [ProtoContract]
        public class AnalysisOptions
        {
            [ProtoMember(1)]
            public TimeSpan? MinimumLogsPeriod { get; set; }

            /// <summary>
            /// Each nullable switch left null stays unset, so a receiver can tell an omitted option
            /// from an explicit false.
            /// </summary>
            [ProtoMember(2)]
            public bool? DisableLogFileTimeFilter { get; set; } = null;
            
            [ProtoMember(3)]
            public bool? DisableLogTimestampFilter { get; set; } = null;

            [ProtoMember(4)]
            public bool? DisableVbrVersionFilter { get; set; } = null;

            [ProtoMember(5)]
            public bool? AnalyzeRemoteComponents { get; set; } = null;

            [ProtoMember(6)]
            public bool? DontDeleteLogPackTempFiles { get; set; } = null;

            public override string ToString() =>
                new StringBuilder().AppendObjProps(this, true).ToString();
        }

        /// <summary>
        /// Starts as an empty options object, so ToString prints its properties instead of an empty
        /// value.
        /// </summary>
        [ProtoMember(3)]
        public AnalysisOptions Options { get; set; } = new AnalysisOptions();

        public override string ToString() =>
            $"{ GetType().Name } { Placement } LogsStartTime:{ LogsStartTime } Options:{ Options }";
    }
}
