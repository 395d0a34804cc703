/*
 * Carries the outcome of one analysis job over protobuf: which agent and job, counts and byte
 * sizes of analyzed versus total log files, matches, errors and timing. ToString builds a one-line
 * summary whose parts appear only when they carry data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ProtoBuf;
using MelneRio.Agent.Interface.Models;

namespace MelneRio.Agent.LogAnalyzer.Interface.Types
{
    [ProtoContract]
    public class LogsAnalysisResult
    {
        [ProtoMember(1)]
        public AgentId LogsAgentId { get; set; }
        
        [ProtoMember(2)]
        public Guid RequestJobId { get; set; }
                
        [ProtoMember(3)]
        public DateTimeOffset? LogsStartTime { get; set; }
        
        [ProtoMember(4)]
        public TimeSpan AnalysisDuration { get; set; }

        [ProtoMember(5)]
        public LogsAnalysisFinishStatus FinishStatus { get; set; }
        
        [ProtoMember(6)]
        public int LogFilesAnalyzedCount { get; set; }
        
        [ProtoMember(7)]
        public int LogFilesCount { get; set; }
        
        [ProtoMember(8)]
        public long LogFilesAnalyzedSize { get; set; }
        
        [ProtoMember(9)]
        public long LogFilesSize { get; set; }

        [ProtoMember(10)]
        public double ProcessingAvgSpeedMbSec { get; set; }

        [ProtoMember(11)]
        public int MatchesTotalCount { get; set; }

        [ProtoMember(12)]
        public List<KeyValuePair<string,string>> ProcessingErrors { get; set; }

        [ProtoMember(13)]
        public Version VBackupVersion { get; set; }

        public override string ToString()
        {
            // Bytes per megabyte (1024 x 1024), so 3145728 bytes prints as 3 Mb.
            const double oneMegabyte = 1048576;
            var logAnalyzedSizeMb = LogFilesAnalyzedSize / oneMegabyte;
            var logSizeMb = LogFilesSize / oneMegabyte;

            var sb = new StringBuilder();

            sb.Append($"{ nameof (LogsAnalysisResult) }. State: { FinishStatus }");

            // Shows the key of the last processing error; a null or empty error list leaves the
            // text after the colon blank.
            if (FinishStatus == LogsAnalysisFinishStatus.Failed)
                sb.Append($": {ProcessingErrors?.LastOrDefault().Key}");

            // The match and file summary is left out only when both counts are zero.
            if (MatchesTotalCount > 0 || LogFilesAnalyzedCount > 0)
            {
                sb.Append($"; Found: { MatchesTotalCount } patterns");

                // An unfinished run shows done versus total, e.g. 4 / 10 log files and 12.5 / 40
                // Mb.
                if (FinishStatus != LogsAnalysisFinishStatus.Finished)
                {
                    sb.Append($" in { LogFilesAnalyzedCount } / { LogFilesCount } log files");
                    sb.Append($" with total size { logAnalyzedSizeMb:0.##} / { logSizeMb:0.##} Mb");
                }
                else
                {
                    sb.Append($" in { LogFilesAnalyzedCount } log files with total size { logAnalyzedSizeMb:0.##} Mb");
                }
            }             

            if (AnalysisDuration.Ticks > 0)
            {
                // Prints e.g. 1:02:03.456 for 1 h 2 min 3.456 s; h is the hours component, so
                // whole days are not shown.
                sb.Append($"; Elapsed time: { AnalysisDuration:h\\:mm\\:ss\\.fff}; ");

                if (ProcessingAvgSpeedMbSec > 0)
                    sb.Append($"Speed: {ProcessingAvgSpeedMbSec:0.###} Mb/Sec");
            }

            return sb.ToString();
        }

    }
}
