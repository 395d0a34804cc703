/*
 * Runs the external capturer program to render a dashboard or chart page to an image file, then
 * waits for it to finish. CaptureDashboard and CaptureChart build a headless page URL that carries
 * the URL-encoded refresh token, fill a CaptureConfiguration and hand it to Capture. Capture
 * starts the program with that configuration's argument string. Completion is signalled through
 * _procFinished, which the process Exited handler sets. Capture waits for that signal or for twice
 * the configured timeout, then turns the exit code into a return or an exception.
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


namespace Cyleno.Capture
{
  public class CaptureManager
  {
    /// <summary>
    /// Starts in the set state and is reset before each launch; this one field serves every Capture
    /// call on this object.
    /// </summary>
    private readonly AsyncState _procFinished = new AsyncState(true);

    /// <summary>
    /// Uses the logger from LogProvider.
    /// </summary>
    public Task CaptureDashboard(Uri uri, int dashboardId, int width, string refreshTokenId, string outputFilename)
    {
      return CaptureDashboard(uri, dashboardId, width, refreshTokenId, outputFilename, LogProvider.GetLogger());
    }

    public async Task CaptureDashboard(Uri uri, int dashboardId, int width, string refreshTokenId, string outputFilename, ILogger log)
    {
      using (log.Operation())
      {
        if (string.IsNullOrWhiteSpace(refreshTokenId))
        {
          throw new ArgumentNullException(nameof(refreshTokenId));
        }

        // Encoded so the token stays a single query value.
        string authId = WebUtility.UrlEncode(refreshTokenId);

        uri = new Uri(uri, $"/dashboards/{dashboardId}/headless?secret={authId}");

        // Height keeps its default of 1000 for dashboards, and Type stays Dashboard.
        var paramsList = new CaptureConfiguration
        {
          Url = uri.ToString(),
          Width = width,
          NoProxy = !ReporterSettings.CapturerUseProxy,
          Output = outputFilename,
          WaitDashboardReady = true,
          TimeoutSec = (int)ReporterSettings.DashboardCaptureTimeoutSeconds.ToTimeSpan().TotalSeconds,
        };

        await Capture(paramsList, log);
      }
    }

    public async Task CaptureChart(Uri uri, Guid sessionId, int reportPackId, int templateId, string chartId, int width, int height, string refreshTokenId, string outputFilename, ILogger log)
    {
      using (log.Operation())
      {
        if (string.IsNullOrWhiteSpace(refreshTokenId))
        {
          throw new ArgumentNullException(nameof(refreshTokenId));
        }

        string authId = WebUtility.UrlEncode(refreshTokenId);

        // sessionId is appended in the default Guid text form.
        uri = new Uri(uri, $"/reports-view/templates/{reportPackId}/{templateId}/report-preview/headless/chart-detail/{chartId}?secret={authId}&sessionId={sessionId.ToString()}");

        var paramsList = new CaptureConfiguration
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

        await Capture(paramsList, log);
      }
    }

    internal async Task Capture(CaptureConfiguration config, ILogger log)
    {
      using (log.Operation())
      {
        string arguments = config.GetArgumentStr();

        // The capturer path is resolved against the folder of this assembly, not the current
        // directory.
        string exeName = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) ?? string.Empty, ReporterSettings.CapturerPath);

        if (!File.Exists(exeName))
        {
          throw new FileNotFoundException("Capturer not found in '" + exeName + "'");
        }

        log.Info("Starting \"{Filename}\"", exeName);

        // Reset before Start, so the Exited handler of this launch, not an earlier one, completes
        // the wait.
        _procFinished.Reset();
        
        int retCode;
        using (Process proc = new Process
        {
          StartInfo = new ProcessStartInfo(exeName, arguments)
          {
            UseShellExecute = false,
            WorkingDirectory = Path.GetDirectoryName(exeName) ?? string.Empty
          },
          EnableRaisingEvents = true,
        })
        { 
          // Subscribed before Start, with EnableRaisingEvents on, so an early exit still raises
          // the handler.
          proc.Exited += OnProcExited;
          proc.Start();
          // The wait allows twice the capturer's own timeout: TimeoutSec 300 gives 600 seconds,
          // logged as 10 minutes. With 0 the delay ends at once, so a process still running counts
          // as timed out.
          var totalTimeout = TimeSpan.FromSeconds(2 * config.TimeoutSec);
          log.Info($"Waiting {totalTimeout.TotalMinutes} minutes for exit...");
          if (!proc.HasExited)
          {
            await Task.WhenAny(_procFinished.Wait(-1), Task.Delay(totalTimeout));
          }
          // Unsubscribed before the state is read, so a late exit does not set the shared signal.
          proc.Exited -= OnProcExited;

          // A process still running after the wait is treated as the Timeout code.
          retCode = proc.HasExited ? proc.ExitCode : (int)CaptureRetCodes.Timeout;

          log.Info("Exited with code {exitCode}", (CaptureRetCodes)retCode);

          // Case order does not matter here: only Ok returns normally, and every other code, known
          // or not, throws.
          switch ((CaptureRetCodes)retCode)
          {
            case CaptureRetCodes.Timeout:
              Log.Error("Killing");
              // The process is killed before throwing, so it does not keep running after the
              // caller gives up.
              log.SuppressException(() => proc.Kill());
              throw new TimeoutException($"Cyleno.Capture process did not complete in {totalTimeout.TotalMinutes} minutes");
            case CaptureRetCodes.WebserverNotFound:
              throw new InvalidOperationException("Cyleno ONE Web UI is not accessible");
            case CaptureRetCodes.AccessDenied:
              throw new InvalidOperationException("Cyleno ONE Web UI has denied the connection");
            case CaptureRetCodes.ArgumentsError:
              throw new InvalidOperationException("Failed to parse request parameters for the Cyleno ONE dashboard image processing component");
            default:
              throw new InvalidOperationException($"Unknown error: {proc.ExitCode}");
            case CaptureRetCodes.Ok:
              return;
          }
        }
      }
    }

    private void OnProcExited(object sender, EventArgs e)
    {
      _procFinished.Set();
    }
  }
}
