using System;
using System.Linq;
using Serilog;
using Serilog.Events;
using System.IO;
using Cyleno.Reporter.Shared;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Settings
{
    /// <summary> Log Configuration Extensions </summary>
    public static class LogConfiguration
    {
        public const string DefaultLogName = "Cyleno.Reporter";
        public const string EntityLogName = "Cyleno.Reporter.EFCore";
        public const string WebServiceLogName = "Cyleno.Reporter.WebService";
        public const string GrpcServiceLogName = "Cyleno.Reporter.GrpcService";
        public const string GrpcClientLogName = "Cyleno.Reporter.GrpcClient";
        public const string RetrieverLogName = "Cyleno.Retriever";
        public const string ReportingLogName = "Cyleno.Reporter.Reporting";
        public const string EmailServiceLogName = "Cyleno.Reporter.Email";
        public const string NotificationsLogName = "Cyleno.Reporter.Notifications";
        public const string TelemetryLogName = "Cyleno.Reporter.Telemetry";

        public static string TelemetryLogDirectory => Path.Combine(SharedConstants.LogDirectory, "Telemetry");

        /// <summary> Configures log for specified log name </summary>
        /// <param name="conf"> Logger configuration </param>
        /// <param name="logname"> Log file name (i.e. Server or Server.Conversion), or file full path (i.e. %ProgramData%\Cyleno\Backup\Server.log) </param>
        /// <param name="detailedLogging"> Enable Debug level </param>
        /// <param name="logFileSizeLimitBytes"> File size limit in bytes (0 to disable size limit) </param>
        /// <param name="logFilesCountLimit"> File count limit (0 to disable count limit) </param>
        /// <param name="logArchivesCountLimit"> Count of archive files to keep </param>
        /// <param name="folder"> Folder with logs or null to use <see cref="SharedConstants.LogDirectory"/></param>
        public static LoggerConfiguration ConfigureForLog(this LoggerConfiguration conf, string logname, bool detailedLogging, long logFileSizeLimitBytes, int logFilesCountLimit, int logArchivesCountLimit, string folder = null)
        {
            // A blank name falls back to "unknown" and skips the split, so any directory part is
            // only taken from a non-blank name when no folder was passed.
            if (string.IsNullOrWhiteSpace(logname)) logname = "unknown";
            else if (folder == null)
            {
                // A full path such as C:\Logs\Server splits into folder C:\Logs and name Server; a
                // bare name gives an empty folder, which the next check replaces.
                folder = Path.GetDirectoryName(logname);
                logname = Path.GetFileName(logname);
            }
            if (string.IsNullOrWhiteSpace(folder)) folder = SharedConstants.LogDirectory;

            // Path and file name are escaped separately, because a path may keep separators that a
            // file name must not contain.
            folder = EscapePathName(folder);
            logname = EscapeFileName(logname);

            // The service log should have minimum messages of Information 
            return conf.MinimumLevel.Is(detailedLogging ? LogEventLevel.Debug : LogEventLevel.Information)
                       .WriteTo.RollingFile(Path.Combine(folder, logname + ".log"),
                                            LogEventLevel.Debug, logFileSizeLimitBytes, logFilesCountLimit, logArchivesCountLimit);
        }

        /// <summary>
        /// Replaces each character invalid in a path with '_' and keeps the length unchanged; a
        /// blank input yields an empty string.
        /// </summary>
        public static string EscapePathName(string filename)
        {
            if (string.IsNullOrWhiteSpace(filename)) return string.Empty;

            var badchars = Path.GetInvalidPathChars();
            return new string(filename.Select(c => badchars.Contains(c) ? '_' : c).ToArray());
        }

        /// <summary>
        /// Same as EscapePathName but with the stricter file-name set, so "a/b" becomes "a_b".
        /// </summary>
        public static string EscapeFileName(string filename)
        {
            if (string.IsNullOrWhiteSpace(filename)) return string.Empty;

            var badchars = Path.GetInvalidFileNameChars();
            return new string(filename.Select(c => badchars.Contains(c) ? '_' : c).ToArray());
        }
    }
}
