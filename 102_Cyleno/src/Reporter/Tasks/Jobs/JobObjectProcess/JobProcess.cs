using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Serilog;
using Cyleno.StructuredLogging;

namespace Cyleno.Reporter.Tasks.Jobs.JobObjectProcess
{
    /// <summary>
    /// A helper program (retriever, reporting, licence job) run as a child process of the service. Like a
    /// job object, the process and its children do not outlive the job: disposing a job that still runs,
    /// or cancelling its wait, kills the whole process tree. The exit code is the job's result.
    /// </summary>
    public sealed class JobProcess : IDisposable
    {
        private readonly Process _process;
        private readonly ILogger _log;

        private JobProcess(Process process, ILogger log)
        {
            _process = process;
            _log = log;
        }

        /// <summary>
        /// Starts the program from its own folder with the given command line. With logOutput its standard
        /// output and error are written line by line to the caller's log.
        /// </summary>
        public static JobProcess RunJob(string programPath, string arguments, ILogger log, bool logOutput = false)
        {
            var startInfo = new ProcessStartInfo(programPath, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(programPath)) ?? "",
                RedirectStandardOutput = logOutput,
                RedirectStandardError = logOutput
            };

            log.Info("Starting job process {0} {1}", programPath, arguments);
            var process = new Process { StartInfo = startInfo };
            if (logOutput)
            {
                process.OutputDataReceived += (_, e) => { if (e.Data != null) log.Info(e.Data); };
                process.ErrorDataReceived += (_, e) => { if (e.Data != null) log.Warning(e.Data); };
            }

            process.Start();
            if (logOutput)
            {
                process.BeginOutputReadLine();
                process.BeginErrorReadLine();
            }

            return new JobProcess(process, log);
        }

        public int ProcessId => _process.Id;

        /// <summary>
        /// Waits for the program to end and returns its exit code; cancellation kills the process tree and
        /// throws OperationCanceledException.
        /// </summary>
        public async Task<int> WaitForExit(CancellationToken cancel = default)
        {
            try
            {
                await _process.WaitForExitAsync(cancel).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                Kill();
                throw;
            }

            _log.Info("Job process {0} exited with code {1}", _process.Id, _process.ExitCode);
            return _process.ExitCode;
        }

        private void Kill()
        {
            try
            {
                if (!_process.HasExited)
                    _process.Kill(entireProcessTree: true);
            }
            catch (InvalidOperationException)
            {
                // The process has already ended.
            }
        }

        public void Dispose()
        {
            Kill();
            _process.Dispose();
        }
    }
}
