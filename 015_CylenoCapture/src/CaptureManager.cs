/*
 * Renders a dashboard or chart page to an image file by running an external capturer executable.
 * The public methods build a headless page URL carrying the URL-encoded secret, fill a
 * CaptureConfiguration and hand it to Capture. Capture starts the process with the configuration's
 * argument string, waits for it to exit or for twice the configured timeout, and turns the exit
 * code into an exception unless it is Ok. The wait relies on one AsyncState field that Capture
 * resets and the Exited handler sets, so one instance holds a single such flag for all its calls.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using Serilog;
using SelvoVio;
using Cyleno.StructuredLogging;
using Cyleno.Capture.Utils;

// ReSharper disable CheckNamespace
namespace Cyleno.Capture
{
    public class CaptureManager
    {
        /// <summary>
        /// Capture awaits its Wait() task; OnProcExited sets it when the process ends.
        /// </summary>
        private readonly AsyncState _procFinished = new AsyncState(true);

        /// <summary>
        /// Uses the logger from LogProvider.GetLogger(null, null).
        /// </summary>
        public Task CaptureDashboard(Uri uri, int dashboardId, int width, string refreshTokenId,
            string outputFilename)
        {
            return CaptureDashboard(uri, dashboardId, width, refreshTokenId, outputFilename,
                LogProvider.GetLogger(null, null));
        }

        public async Task CaptureDashboard(Uri uri, int dashboardId, int width, string refreshTokenId,
            string outputFilename, ILogger log)
        {
            using (log.Operation())
            {
                // Empty or whitespace tokens are rejected too, not only null.
                if (string.IsNullOrWhiteSpace(refreshTokenId))
                    throw new ArgumentNullException(nameof(refreshTokenId));

                // Encoding keeps characters such as '&' or '+' in the token from breaking the
                // query string.
                var urlSecret = WebUtility.UrlEncode(refreshTokenId);

                uri = new Uri(uri, $"/dashboards/{dashboardId}/headless?secret={urlSecret}");
                // Height is not set here, so the capturer receives the default 1000.
                var capturerArgs = new CaptureConfiguration
                {
                    Url = uri.ToString(),
                    Width = width,
                    NoProxy = !ReporterSettings.CapturerUseProxy,
                    Output = outputFilename,
                    WaitDashboardReady = true,
                    TimeoutSec = (int)ReporterSettings.DashboardCaptureTimeoutSeconds.ToTimeSpan().TotalSeconds
                };
                await Capture(capturerArgs, log);
            }
        }

        public async Task CaptureChart(Uri uri, Guid sessionId, int reportPackId, int templateId, string chartId, int width, int height,
            string refreshTokenId, string outputFilename, ILogger log)
        {
            using (log.Operation())
            {
                if (string.IsNullOrWhiteSpace(refreshTokenId))
                    throw new ArgumentNullException(nameof(refreshTokenId));

                var urlSecret = WebUtility.UrlEncode(refreshTokenId);

                uri = new Uri(uri, $"/reports-view/templates/{reportPackId}/{templateId}/report-preview/headless/chart-detail/{chartId}?secret={urlSecret}&sessionId={sessionId.ToString()}");
                var capturerArgs = new CaptureConfiguration
                {
                    Url = uri.ToString(),
                    Width = width,
                    Height = height,
                    NoProxy = !ReporterSettings.CapturerUseProxy,
                    Output = outputFilename,
                    WaitChartReady = true,
                    TimeoutSec = (int)ReporterSettings.ChartCaptureTimeoutSeconds.ToTimeSpan().TotalSeconds,
                    Type = CaptureConfigurationType.Chart
                };
                await Capture(capturerArgs, log);
            }
        }

        internal async Task Capture(CaptureConfiguration config, ILogger log)
        {
            using(log.Operation())
            {
                // The capturer path is resolved next to this assembly's folder; Path.Combine keeps
                // an absolute setting unchanged.
                string capturerPath = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty,
                    ReporterSettings.CapturerPath);

                string captureArgs = config.GetArgumentStr();

                if (!File.Exists(capturerPath))
                    throw new FileNotFoundException("Capturer not found in '" + capturerPath + "'");

                log.Info("Starting \"{Filename}\"", capturerPath);

                // Resetting before the start keeps a Set left over from an earlier run from ending
                // this wait at once.
                _procFinished.Reset();

                CaptureRetCodes exitCode;
                using (var proc = new Process())
                {
                    // The capturer runs directly, not through the shell, with its own folder as
                    // working directory.
                    proc.StartInfo = new ProcessStartInfo(capturerPath, captureArgs)
                    {
                        UseShellExecute = false,
                        WorkingDirectory = Path.GetDirectoryName(capturerPath) ?? string.Empty
                    };
                    // Without this the Exited event is not raised and the wait would always run
                    // until the delay.
                    proc.EnableRaisingEvents = true;

                    proc.Exited += OnProcExited;
                    proc.Start();
                    // Example: TimeoutSec 120 gives 240 seconds, logged as 4 minutes; TimeoutSec 0
                    // gives a zero delay, so the wait ends at once.
                    var totalTimeout = TimeSpan.FromSeconds(2 * config.TimeoutSec);
                    log.Info($"Waiting {totalTimeout.TotalMinutes} minutes for exit...");

                    // If proc already exited, it won't raise the Exited event.
                    // In this case await will last as much as totalTimeout.
                    if (!proc.HasExited)
                    {
                        // Neither task throws; whichever finishes first ends the wait, and
                        // HasExited below decides what happened.
                        await Task.WhenAny(_procFinished.Wait(), Task.Delay(totalTimeout));
                    }

                    proc.Exited -= OnProcExited;

                    // Exit code is not set when process is timed out. Single place where we set exit value.
                    exitCode = proc.HasExited ? (CaptureRetCodes) proc.ExitCode : CaptureRetCodes.Timeout;

                    log.Info("Exited with code {exitCode}", exitCode);
                    // Only Ok returns normally; every other code becomes an exception.
                    switch (exitCode)
                    {
                        case CaptureRetCodes.Timeout:
                            Log.Error("Killing");
                            // The still-running process is killed before the TimeoutException is
                            // thrown, so it does not outlive the call.
                            log.SuppressException(() => proc.Kill(), "Capture");
                            throw new TimeoutException($"Cyleno.Capture process did not complete in {totalTimeout.TotalMinutes} minutes");

                        case CaptureRetCodes.WebserverNotFound:
                            throw new InvalidOperationException($"Cyleno ONE Web UI is not accessible");

                        case CaptureRetCodes.AccessDenied:
                            throw new InvalidOperationException($"Cyleno ONE Web UI has denied the connection");

                        case CaptureRetCodes.ArgumentsError:
                            throw new InvalidOperationException($"Failed to parse request parameters for the Cyleno ONE dashboard image processing component");

                        case CaptureRetCodes.Ok:
                            break;
                        default:
                            // Reached only after the process exited, so ExitCode is available and
                            // the raw number is reported.
                            throw new InvalidOperationException($"Unknown error: {proc.ExitCode}");
                    }
                }
            }
        }

        /// <summary>
        /// Completes the Wait() task that Capture awaits.
        /// </summary>
        private void OnProcExited(object sender, EventArgs e)
        {
            _procFinished.Set();
        }
    }
}
