using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Shared.Audit;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;

namespace Cyleno.Reporter.Tasks.Jobs.Reporting
{
    /// <summary>
    /// Runs the command a report job is set to run after writing its output: %JobName%, %DashboardName%,
    /// %ReportFileName% and %ReportsFolder% in it are replaced by the job's values; the first word is the program
    /// (or script), the rest its arguments. With a credential the Monitor runs it under that account (its shell
    /// service), else it runs here in the output folder, and its output goes to the session log. The run is audited;
    /// a command that fails or exits with an error code fails the step.
    /// </summary>
    public class CommandExecutor
    {
        public class ReportValues
        {
            public string JobName { get; set; }
            public string DashboardName { get; set; }
            public string ReportFileName { get; set; }
            public string ReportsFolder { get; set; }
        }

        private readonly IScheduleTaskSession _session;
        private readonly IAuditService _auditService;
        private readonly ILogger _log;
        private readonly IMonitorShellAccessor _shellAccessor;

        public CommandExecutor(IScheduleTaskSession session, IAuditService auditService, ILogger log, IMonitorShellAccessor shellAccessor)
        {
            _session = session;
            _auditService = auditService;
            _log = log;
            _shellAccessor = shellAccessor;
        }

        public async Task RunCommandAsync(ReportValues values, string outputFolder, string command, int? credentialId, CancellationToken cancel)
        {
            var line = command
                .Replace("%JobName%", values.JobName ?? "")
                .Replace("%DashboardName%", values.DashboardName ?? "")
                .Replace("%ReportFileName%", values.ReportFileName ?? "")
                .Replace("%ReportsFolder%", values.ReportsFolder ?? "")
                .Trim();
            var (program, arguments) = Split(line);
            _auditService?.ReportRunScript(new AuditSource(nameof(CommandExecutor), _session.TaskName), program, arguments);
            await _session.AddSessionLogInfoAsync($"Running the command \"{line}\"");

            if (credentialId is { } credential)
            {
                await _shellAccessor.Execute(credential, program, arguments, outputFolder);
                return;
            }

            using var process = new Process
            {
                StartInfo = new ProcessStartInfo(program, arguments)
                {
                    WorkingDirectory = outputFolder, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
                }
            };
            process.Start();
            var output = process.StandardOutput.ReadToEndAsync(cancel);
            var error = process.StandardError.ReadToEndAsync(cancel);
            await process.WaitForExitAsync(cancel);
            if ((await output).Trim() is { Length: > 0 } text)
                await _session.AddSessionLogInfoAsync(text);
            if (process.ExitCode != 0)
            {
                _log.Warning($"The command \"{line}\" exited with {process.ExitCode}: {await error}");
                throw new InvalidOperationException($"The command exited with code {process.ExitCode}: {(await error).Trim()}");
            }
        }

        /// <summary>The program (quoted when it holds spaces) and the rest of the line.</summary>
        private static (string Program, string Arguments) Split(string line)
        {
            if (line.StartsWith('"') && line.IndexOf('"', 1) is var end and > 0)
                return (line[1..end], line[(end + 1)..].Trim());
            var space = line.IndexOf(' ');
            return space < 0 ? (line, "") : (line[..space], line[(space + 1)..].Trim());
        }

        /// <summary>
        /// Returns the file name, or the first "name (n).ext" with n from 1 that isFree accepts.
        /// </summary>
        public static string IndexFilename(string fileName, Func<string, bool> isFree)
        {
            var name = Path.GetFileNameWithoutExtension(fileName);
            var extension = Path.GetExtension(fileName);
            var candidate = fileName;
            for (int i = 1; !isFree(candidate); i++)
                candidate = $"{name} ({i}){extension}";
            return candidate;
        }
    }
}
