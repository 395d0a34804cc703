using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using Cyleno.Reporter.Scheduler;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.Reporter.Shared.Interfaces.Accessor;

namespace Cyleno.Reporter.Tasks.Jobs.Reporting
{
    /// <summary>
    /// Runs the command a report job is set to run after writing its output. Running such commands is not part
    /// of this build's jobs; only the naming of output files is.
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

        public CommandExecutor(IScheduleTaskSession session, IAuditService auditService, ILogger log, IMonitorShellAccessor shellAccessor)
        {
        }

        public Task RunCommandAsync(ReportValues values, string outputFolder, string command, int? credentialId, CancellationToken cancel) =>
            throw new NotSupportedException("not part of this build");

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
