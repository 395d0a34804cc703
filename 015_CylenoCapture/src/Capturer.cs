/*
 * Drives an offscreen Chromium browser through CefSharp to load the configured URL and save either
 * a screenshot of a dashboard page or a chart exported by the page's own script. The constructor
 * initializes Cef with process-wide settings. Capture then dispatches on the configured type. Each
 * capture path creates a browser with Initialize, loads the page with LoadPageAsync, optionally
 * polls a readiness flag with WaitToLoad, and writes the result to the output file. Load failures
 * reach the capture paths only through LastErrorCode, which OnBrowserLoadError sets and
 * ThrowIfBrowserHaveError turns into an exception after each waiting step. AsyncState instances
 * turn CefSharp events into awaitable waits bounded by the configured timeout.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CefSharp;
using CefSharp.OffScreen;
using Newtonsoft.Json;
using Serilog;
using Cyleno.Capture.Utils;
using Cyleno.Reporter.Shared;
using Cyleno.StructuredLogging;

namespace Cyleno.Capture
{
    internal class Capturer : IDisposable
    {
        private static readonly ILogger Log = LogProvider.GetLogger();

        private const string JsBoundObjectName = "capturebound";

        private const string DashboardReadyJsEventName = "dashboardsready";
        /// <summary>
        /// Global JavaScript expression polled by WaitToLoad; the dashboard counts as ready once it
        /// evaluates to boolean true.
        /// </summary>
        private const string DashboardReadyJsFlagName = "window.internalDashboardReadyFlag";

        /// <summary>
        /// Global JavaScript values read by GetDashboardSizeAsync; each one is used only when it
        /// evaluates to an integer, otherwise the current browser dimension is kept.
        /// </summary>
        private const string DashboardHeightJsName = "window.internalDashboardHeight";
        private const string DashboardWidthJsName = "window.internalDashboardWidth";

        /// <summary>
        /// Despite the name, this is a script, evaluated as is in the main frame before the
        /// dashboard is measured and painted; it sets overflow to hidden on the element with id
        /// main-container.
        /// </summary>
        private const string DashboardHideOverflowName = "document.getElementById('main-container').style.overflow = 'hidden'";

        /// <summary>
        /// Polling interval for WaitToLoad and the length of each quiet window in
        /// WaitPaintsToFinish.
        /// </summary>
        private const int PaintWaitDelayMsec = 2000;

        private readonly CaptureConfiguration _config;
        /// <summary>
        /// Most recent load error reported by the browser; Initialize resets it to None and
        /// ThrowIfBrowserHaveError checks it.
        /// </summary>
        private CefErrorCode LastErrorCode { get; set; }

        public Capturer(CaptureConfiguration config)
        {
            _config = config ?? throw new ArgumentNullException(nameof(config));
            CefSharpSettings.SubprocessExitIfParentProcessClosed = true;
            // Windowless rendering is what lets the browser paint offscreen; no cache path is set
            // and Cef's own logging is disabled.
            var settings = new CefSettings()
            {
                WindowlessRenderingEnabled = true,
                CachePath = null,
                LogSeverity = LogSeverity.Disable,
            };
            if (_config.NoProxy)
            {
                settings.CefCommandLineArgs.Add("no-proxy-server", "1");
            }

            settings.CefCommandLineArgs.Add("disable-gpu-shader-disk-cache", "1");

            // Cef can be initialized once per process, so one Capturer serves the whole run;
            // Program creates exactly one.
            Cef.Initialize(settings);
        }

        public async Task<CaptureRetCodes> Capture()
        {
            // Unknown or any other value throws here, and Main turns that into UnknownError.
            switch (_config.Type)
            {
                case CaptureConfigurationType.Dashboard:
                    return await CaptureDashboard();
                case CaptureConfigurationType.Chart:
                    return await CaptureChart(_config.Format);
                default:
                    throw new ArgumentOutOfRangeException(nameof(_config.Type), _config.Type, @"Unknown capture configuration");
            }
        }

        private async Task<CaptureRetCodes> CaptureDashboard()
        {
            using (Log.Operation())
            {
            
              // The browser is disposed at the end of the capture, whatever the outcome.
              using (var browser = await Initialize())
              {
                  // The same timeout bounds each wait separately, so a full capture can take
                  // several times TimeoutSec.
                  TimeSpan timeout = TimeSpan.FromSeconds(_config.TimeoutSec);

                  await LoadPageAsync(browser, _config.Url, timeout);
                  // A load failure is only recorded by OnBrowserLoadError; this turns it into an
                  // exception before any script runs.
                  ThrowIfBrowserHaveError();

                  // WaitToLoad returns silently on timeout, so the capture continues with whatever
                  // state the page has reached.
                  if (_config.WaitDashboardReady)
                      await WaitToLoad(DashboardReadyJsFlagName, browser, timeout);

                  if (browser.CanExecuteJavascriptInMainFrame)
                      await browser.EvaluateScriptAsync(DashboardHideOverflowName);
                  else
                      Log.Warning($"{nameof(browser.CanExecuteJavascriptInMainFrame)} is false - unable to execute {nameof(DashboardHideOverflowName)}");

                  // Waits until the page stops painting, so the size read next and the screenshot
                  // reflect the settled layout.
                  await WaitPaintsToFinish(browser, timeout);
                  ThrowIfBrowserHaveError();

                  Size requestedSize = await GetDashboardSizeAsync(browser);
                  // Resizes only when the page reports a different size. For example, a 1200x800
                  // browser with a reported height of 2000 becomes 1230x2030, because the 30-pixel
                  // margin is added to both dimensions.
                  if( requestedSize.Width != browser.Size.Width ||
                      requestedSize.Height != browser.Size.Height )
                  {
                      Log.Info($"Resize browser to {requestedSize}");
                      browser.Size = new Size(requestedSize.Width + 30, requestedSize.Height + 30);
                      // Resizing causes repaints, so paint settling is awaited again before
                      // snapshotting.
                      await WaitPaintsToFinish(browser, timeout);
                      ThrowIfBrowserHaveError();
                  }

                  Log.Info("Snapshotting");
                  // A null result means no frame is available and fails the capture.
                  using (Bitmap bitmap = browser.ScreenshotOrNull())
                  {
                      if( bitmap == null )
                      {
                          throw new InvalidOperationException("GetScreenshot returned null");
                      }

                      Log.Info("Saving snapshot");
                      try
                      {
                          // File.Create truncates an existing file; on any write failure the
                          // partial file is removed before rethrowing, so no broken PNG is left
                          // behind.
                          using (FileStream fs = File.Create(_config.Output))
                          {
                              bitmap.Save(fs, System.Drawing.Imaging.ImageFormat.Png);
                          }
                      }
                      catch (Exception)
                      {
                          if (File.Exists(_config.Output))
                              File.Delete(_config.Output);
                          throw;
                      }
                  }

                  if( _config.ShowImage )
                  {
                      // The output is copied to a random temp name, and that copy, not the output,
                      // is opened with Process.Start.
                      string tmpFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()) + ".png";
                      File.Copy(_config.Output, tmpFile);
                      Process.Start(tmpFile);
                  }

                  return CaptureRetCodes.Ok;
              }
            }
        }

        private async Task<CaptureRetCodes> CaptureChart(CaptureFormat captureFormat)  
        {
            using (Log.Operation())
            {

                using (var browser = await Initialize())
                {
                    var timeout = TimeSpan.FromSeconds(_config.TimeoutSec);

                    await LoadPageAsync(browser, _config.Url, timeout);
                    ThrowIfBrowserHaveError();

                    /* 
                     This handler logs the full message and stack trace of a promise
                     that is rejected without being handled on the chart page.
                     - error.message contains the error message
                     - error.stack contains the full stack trace
                     If no stack is available, the rejection reason is logged as is.
                     */
                    await browser.EvaluateScriptAsync(@"
                    window.addEventListener('unhandledrejection', function(event) {
                        var error = event.reason;
                        if (error && error.stack) {
                            console.error('Unhandled promise rejection:', error.message, '\nStack:', error.stack);
                        } else {
                            console.error('Unhandled promise rejection:', error);
                        }
                    });                
                ");

                    // Polls window.internalChartReady; on timeout the export is attempted anyway.
                    if (_config.WaitChartReady)
                        await WaitToLoad("window.internalChartReady", browser, timeout);

                    // A chart cannot be produced without script, so this aborts with a plain
                    // Exception, which Main reports as UnknownError.
                    if (!browser.CanExecuteJavascriptInMainFrame)
                    {
                        Log.Warning(
                            $"{nameof(browser.CanExecuteJavascriptInMainFrame)} is false. Unable to execute window.exportSvg().");
                        throw new Exception("Failed to export the chart. Make sure that JavaScript is enabled in your browser.");
                    }

                    // The page's export function returns a string whose encoding depends on the
                    // format; it is decoded below.
                    var response = await ExportChart(browser, captureFormat);

                    if (response.Success)
                    {
                        byte[] data;
                        var responseContent = response.Result.ToString();
                        switch (captureFormat)
                        {
                            case CaptureFormat.Svg:
                                // SVG arrives as Base64 of URL-encoded text; both layers are
                                // removed to get the raw SVG bytes.
                                byte[] encodedData = Convert.FromBase64String(responseContent);
                                data = System.Net.WebUtility.UrlDecodeToBytes(encodedData, 0, encodedData.Length);
                                break;
                            case CaptureFormat.Png:
                                // Takes the text after the first comma (and before any second
                                // one), as in a data URL such as 'data:image/png;base64,...', and
                                // decodes it as Base64; a string without a comma throws
                                // IndexOutOfRangeException.
                                data = Convert.FromBase64String(responseContent.Split(',')[1]);
                                break;
                            case CaptureFormat.Unknown:
                            default:
                                throw new ArgumentOutOfRangeException(nameof(captureFormat), captureFormat, null);
                        }

                        // An empty export fails the capture instead of writing a zero-byte file.
                        if (data == null || data.Length == 0)
                        {
                            throw new Exception("Failed to export the chart. The response content is empty.");
                        }
                        else
                        {
                            using(var stream = new MemoryStream(data))
                            using (var writer = new FileStream(_config.Output, FileMode.Create))
                            {
                                await stream.CopyToAsync(writer);
                            }
                            return CaptureRetCodes.Ok;
                        }
                    }

                    // A failed script evaluation ends here; the whole response is logged before
                    // throwing, and Main reports that as UnknownError.
                    Log.Error("Error {response}", response.ToJsonSafe(Formatting.Indented));
                    throw new Exception("Failed to export the chart");
                }
            }
        }

        /// <summary>
        /// Builds a call to the page's window.exportSvg or window.exportPng, with the configured
        /// width and height inlined into the script text.
        /// </summary>
        private Task<JavascriptResponse> ExportChart(ChromiumWebBrowser browser, CaptureFormat captureFormat)
        {
            switch (captureFormat)
            {
                case CaptureFormat.Svg:
                    return browser.EvaluateScriptAsync($"window.exportSvg({_config.Width}, {_config.Height})");
                case CaptureFormat.Png:
                    return browser.EvaluateScriptAsync($"window.exportPng({_config.Width}, {_config.Height})");
                default:
                    throw new ArgumentOutOfRangeException(nameof(captureFormat), captureFormat, "Unknown capture format");
            }
        }

        /// <summary>
        /// Each load error overwrites the previous code; only the latest one is seen by
        /// ThrowIfBrowserHaveError.
        /// </summary>
        private void OnBrowserLoadError(object sender, LoadErrorEventArgs e)
        {
            LastErrorCode = e.ErrorCode;
            Log.FunctionError(e.ErrorText + " on '" + e.FailedUrl + "'");
        }

        /// <summary>
        /// Only records a logging operation; each browser is disposed by the using block that
        /// created it.
        /// </summary>
        public void Dispose()
        {
            using (Log.Operation())
            {
            }           
        }

        /// <summary>
        /// Maps the recorded Cef error to a return code. Unreachable or invalid addresses and
        /// failed or refused connections become WebserverNotFound, and AccessDenied and TimedOut
        /// map directly. None passes, and any other code throws InvalidOperationException, which
        /// Main reports as UnknownError.
        /// </summary>
        private void ThrowIfBrowserHaveError()
        {
            switch (LastErrorCode)
            {
                case CefErrorCode.AddressUnreachable:   // ERR_ADDRESS_UNREACHABLE
                case CefErrorCode.AddressInvalid:       // ERR_ADDRESS_INVALID
                case CefErrorCode.ConnectionFailed:     // ERR_CONNECTION_FAILED
                case CefErrorCode.ConnectionRefused:    // ERR_CONNECTION_REFUSED
                    throw new BrowserException(CaptureRetCodes.WebserverNotFound);
                case CefErrorCode.AccessDenied:
                    throw new BrowserException(CaptureRetCodes.AccessDenied);
                case CefErrorCode.TimedOut:
                    throw new BrowserException(CaptureRetCodes.Timeout);
                case CefErrorCode.None:
                    break;
                default:
                    throw new InvalidOperationException("Browser error: " + LastErrorCode);
            }
        }

        /// <summary>
        /// Creates one windowless browser with local storage enabled, wires logging and load-error
        /// handlers, and waits up to TimeoutSec for it to finish initializing.
        /// </summary>
        private async Task<ChromiumWebBrowser> Initialize()
        {
            using (Log.Operation("Browser initializing"))
            {
                // Clears any error left by a previous browser so it is not reported for this one.
                LastErrorCode = CefErrorCode.None;

                var settings = new BrowserSettings(false)
                {
                    LocalStorage = CefState.Enabled
                };

                // A fresh RequestContext gives this browser its own cookies and storage, apart
                // from other contexts in the process.
                var context = new RequestContext(new RequestContextSettings());

                // Constructing the Uri throws UriFormatException for a malformed URL before any
                // browser exists.
                var uri = new Uri(_config.Url);

                // Created with an empty address and without automatic creation (the false
                // argument), so the handlers and size are in place before CreateBrowser runs.
                var browser = new ChromiumWebBrowser("", settings, context, false, null, true);

                browser.ConsoleMessage += (sender, args) => Log.Info(
                    "BrowserConsoleMessage: {Message}, source {Source} line {Line}",
                    args.Message,
                    args.Source,
                    args.Line);

                browser.StatusMessage += (sender, args) =>
                    Log.Info("BrowserStatusMessage: {Message}", args.Value);

                browser.JavascriptMessageReceived += (sender, args) =>
                    Log.Info("JavascriptMessage: {Message}", args.Message);

                browser.LoadError += OnBrowserLoadError;

                browser.Size = new Size(_config.Width, _config.Height);

                var state = new AsyncState();

                // Subscribed before CreateBrowser so the event cannot fire unobserved.
                browser.BrowserInitialized += BrowserInitialized;

                browser.CreateBrowser(windowInfo: null);

                // TimeoutSec is converted to milliseconds for AsyncState.Wait.
                if (!await state.Wait(_config.TimeoutSec * 1000))
                {
                    throw new BrowserException(CaptureRetCodes.Timeout, $"Failed to init browser. Timeout: {_config.TimeoutSec} sec");
                }

                return browser;

                // Unsubscribes itself, so only the first initialization sets the state.
                void BrowserInitialized(object sender, EventArgs e)
                {
                    browser.BrowserInitialized -= BrowserInitialized;
                    state.Set();
                }
            }
        }

        /// <summary>
        /// Completes on the first LoadingStateChanged with IsLoading false; load errors are not
        /// inspected here, so callers check LastErrorCode afterwards.
        /// </summary>
        private static async Task LoadPageAsync(IWebBrowser browser, string address, TimeSpan timeout)
        {
            using (Log.Operation($"URL: '{address}'"))
            {
                var state = new AsyncState();
                // Subscribed before Load so a fast load cannot finish unnoticed.
                browser.LoadingStateChanged += OnBrowserOnLoadingStateChanged;
                browser.Load(address);
                if (!await state.Wait((int)timeout.TotalMilliseconds))
                {
                    throw new BrowserException(CaptureRetCodes.Timeout, $"Browser load timeout: {timeout} msec");
                }

                void OnBrowserOnLoadingStateChanged(object sender, LoadingStateChangedEventArgs args)
                {
                    // Intermediate notifications while the page is still loading are ignored.
                    if (args.IsLoading)
                    {
                        return;
                    }

                    browser.LoadingStateChanged -= OnBrowserOnLoadingStateChanged;
                    Log.Info("Loaded");
                    state.Set();
                }
            }
        }

        /// <summary>
        /// Evaluates flagName every PaintWaitDelayMsec until it yields boolean true or the timeout
        /// elapses. Script errors are logged and polling continues; a timeout is only logged, not
        /// thrown.
        /// </summary>
        private static async Task WaitToLoad(string flagName, ChromiumWebBrowser browser, TimeSpan timeout)
        {
            using (Log.Operation())
            {
                var stopWatch = Stopwatch.StartNew();
                while (stopWatch.Elapsed < timeout)
                {
                    try
                    {
                        JavascriptResponse response = await browser.EvaluateScriptAsync(flagName);
                        // Logs only responses that carry a message or a value, so polls of an
                        // undefined flag stay quiet.
                        if (response.Success && (string.IsNullOrWhiteSpace(response.Message) != true || response.Result != null))
                        {
                            Log.FunctionInfo((response.Success ? @"success:" : @"failed") + @" '" + response.Message + @"' result[" + 
                                             response.Result?.GetType().Name + @"]: " + (response.Result?.ToString() ?? @"NULL"));
                        }

                        // Only a real boolean true counts; values such as 1 or the string 'true'
                        // keep polling.
                        if (response.Result is bool success && success)
                        {
                            Log.Info("JS " + flagName + " is set");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.FunctionError(ex);
                    }

                    // The delay follows each check, so a 30 s timeout allows roughly 15
                    // evaluations.
                    await Task.Delay(PaintWaitDelayMsec);
                }
                Log.Info(flagName + " timeout");
            }
        }

        /// <summary>
        /// Starts from the current browser size and replaces each dimension the page reports as an
        /// integer. For example, an undefined width and a height of 2000 on a 1200x800 browser
        /// yield 1200x2000.
        /// </summary>
        private static async Task<Size> GetDashboardSizeAsync(ChromiumWebBrowser browser)
        {
            Size croppedSize = browser.Size;

            var widthResponse = await browser.EvaluateScriptAsync(DashboardWidthJsName);
            if (widthResponse.Success)
            {
                if (widthResponse.Result is int dashboardWidth)
                {
                    Log.Info($"Got Dashboard width: {dashboardWidth}");
                    croppedSize.Width = dashboardWidth;
                }
            }
                                
            var heightResponse = await browser.EvaluateScriptAsync(DashboardHeightJsName);
            if (heightResponse.Success)
            {
                if (heightResponse.Result is int dashboardHeight)
                {
                    Log.Info($"Got Dashboard height: {dashboardHeight}");
                    croppedSize.Height = dashboardHeight;
                }
            }

            return croppedSize;
        }

        /// <summary>
        /// Waits for a quiet window. The state starts set; each round resets it and sleeps
        /// PaintWaitDelayMsec, and any Paint during the sleep sets it again. The loop ends after
        /// the first round with no paint, or after timeout/2000 rounds.
        /// </summary>
        private static async Task WaitPaintsToFinish(ChromiumWebBrowser browser, TimeSpan timeout)
        {
            using (Log.Operation())
            {
                var state = new AsyncState(true);
                browser.Paint += PaintsHandler;

                // A 30 s timeout gives 15 rounds; a timeout under 2 s still gives one round.
                double maxWaitIters = Math.Max(timeout.TotalMilliseconds / PaintWaitDelayMsec, 1);
                for (int i = 0; state.State && i < maxWaitIters; ++i)
                {
                    state.Reset();
                    await Task.Delay(PaintWaitDelayMsec);
                }

                // Unsubscribed so later paints no longer touch this state.
                browser.Paint -= PaintsHandler;

                void PaintsHandler(object sender, OnPaintEventArgs args)
                {
                    state.Set();
                }
            }
        }
    }
}
