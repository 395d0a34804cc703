using System.IO;
using Cyleno.StructuredLogging;
using Serilog.Events;

namespace Collector.ExtPlatform
{
    /// <summary>
    /// The collector's rolling log files in ConstantsExtPlatform.LogsDirectory: the main log and one per task. The
    /// level is the collector's LogLevel setting (0, the default, or -1 logs everything).
    /// </summary>
    internal static class LogsConfig
    {
        public static void SetupMainLogs(string logNamePrefix, int logLevel)
        {
            SetupLog(ConstantsExtPlatform.LogFileName, logNamePrefix, logLevel);
        }

        public static void SetupLog(string logId, string logName, int logLevel)
        {
            var level = logLevel < 0 ? LogEventLevel.Verbose : (LogEventLevel)Math.Min(logLevel, (int)LogEventLevel.Fatal);
            LogProvider.SetConfig(logId, c => c.MinimumLevel.Is(level)
                .WriteTo.RollingFile(Path.Combine(ConstantsExtPlatform.LogsDirectory, logName + ".log")));
        }
    }
}
