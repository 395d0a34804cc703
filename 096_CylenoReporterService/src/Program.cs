using System;
using System.Runtime.InteropServices;
using System.Threading;
using Cyleno.Reporter.Settings;
using Cyleno.StructuredLogging;
using SelvoVio;

namespace Cyleno.Reporter.Service
{
    /// <summary>
    /// Runs the reporter service as a console program until Ctrl+C or SIGTERM.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            using var stop = new ManualResetEventSlim();
            // Setting Cancel keeps the process alive, so the host below is disposed in order
            // rather than the process ending at once.
            Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.Set(); };
            // SIGTERM is handled the same way, through the same stop event.
            using var sigterm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Set(); });
            LogProvider.SetDefaultConfig(c => c.ConfigureForLog(LogConfiguration.DefaultLogName, CommonSettings.DetailedLogging,
                ReporterSettings.LogFileSizeLimitBytes, ReporterSettings.LogFilesCountLimit, ReporterSettings.LogArchivesCountLimit));

            using (var host = ReporterServiceHost.Start())
            {
                Console.WriteLine($"{ServiceShared.EventSource} is running; press Ctrl+C to stop.");
                stop.Wait();
            }

            // This runs only after the host is disposed, and the host writes to the log while it
            // stops.
            LogProvider.DisposeAll();
            return 0;
        }
    }
}
