/*
 * Reports analyzer health as an enum plus free text, and its version, for GetLogAnalyzerInfo.
 */
using System;
using ProtoBuf;

namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    [ProtoContract]
    public class LogAnalyzerInfo
    {
        [ProtoMember(1)]
        public LogAnalyzerStatus AnalyzerStatus { get; set; }

        [ProtoMember(2)]
        public string AnalyzerStatusString { get; set; }

        [ProtoMember(3)]
        public Version LogAnalyzerVersion { get; set; }

        /// <summary>
        /// A null version prints as N/A instead of leaving a gap.
        /// </summary>
        public override string ToString() =>
            $"{ nameof (LogAnalyzerInfo) } state: { AnalyzerStatus } { AnalyzerStatusString };" +
            $" LogAnalyzerVersion: { LogAnalyzerVersion?.ToString() ?? "N/A" };";
    }
}
