// Stand-in for the CefSharp browser engine: the offscreen browser, rendered by headless Chromium.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using CefSharp.DevTools;

namespace CefSharp.OffScreen
{
    /// <summary>
    /// CreateBrowser starts Chromium and raises BrowserInitialized once its page answers. Load navigates and
    /// raises LoadingStateChanged (and LoadError when the navigation fails); scripts run in the page's main
    /// frame; Paint is raised for every frame Chromium composes; the screenshot is the page at Size.
    /// Headless Chromium has no status bar and no CefSharp.PostMessage binding, so StatusMessage and
    /// JavascriptMessageReceived are never raised.
    /// </summary>
    public class ChromiumWebBrowser : IWebBrowser, IDisposable
    {
        /// <summary>
        /// Chromium's start-up, and the command that gives up on a page that never answers.
        /// </summary>
        private static readonly TimeSpan StartTimeout = TimeSpan.FromSeconds(60);

        private readonly string _address;
        private ChromiumProcess _chromium;
        private Size _size = new Size(1366, 768);
        private volatile bool _mainFrameContext;
        private EventHandler<OnPaintEventArgs> _paint;

        /// <summary>
        /// In this stub browserSettings, requestContext, onAfterBrowserCreated and
        /// useLegacyRenderHandler are ignored. CefSharp applies the settings and the request
        /// context, and calls onAfterBrowserCreated once the browser exists.
        /// </summary>
        public ChromiumWebBrowser(string address, BrowserSettings browserSettings, RequestContext requestContext,
            bool automaticallyCreateBrowser, Action<object> onAfterBrowserCreated, bool useLegacyRenderHandler)
        {
            _address = address;
            if (automaticallyCreateBrowser)
                CreateBrowser();
        }

        public event EventHandler<ConsoleMessageEventArgs> ConsoleMessage;
        public event EventHandler<StatusMessageEventArgs> StatusMessage { add { } remove { } }
        public event EventHandler<JavascriptMessageReceivedEventArgs> JavascriptMessageReceived { add { } remove { } }
        public event EventHandler<LoadErrorEventArgs> LoadError;
        public event EventHandler<LoadingStateChangedEventArgs> LoadingStateChanged;
        public event EventHandler BrowserInitialized;

        /// <summary>
        /// Chromium reports composed frames through its screencast, which runs while anyone listens.
        /// </summary>
        public event EventHandler<OnPaintEventArgs> Paint
        {
            add
            {
                bool first = _paint == null;
                _paint += value;
                if (first && _chromium != null)
                    _ = _chromium.SendAsync("Page.startScreencast", new { format = "jpeg", quality = 1, maxWidth = 16, maxHeight = 16 });
            }
            remove
            {
                _paint -= value;
                if (_paint == null && _chromium != null)
                    _ = _chromium.SendAsync("Page.stopScreencast");
            }
        }

        public Size Size
        {
            get => _size;
            set
            {
                _size = value;
                if (_chromium != null)
                    SetViewportAsync().Wait();
            }
        }

        public bool CanExecuteJavascriptInMainFrame => _mainFrameContext;

        public void CreateBrowser(object windowInfo = null)
        {
            Task.Run(async () =>
            {
                try
                {
                    _chromium = await ChromiumProcess.StartAsync(Cef.Settings.CefCommandLineArgs, _size.Width, _size.Height, StartTimeout);
                    _chromium.Event += OnDevToolsEvent;
                    await _chromium.SendAsync("Page.enable");
                    await _chromium.SendAsync("Runtime.enable");
                    await SetViewportAsync();
                    if (!string.IsNullOrEmpty(_address))
                        Load(_address);
                    BrowserInitialized?.Invoke(this, EventArgs.Empty);
                }
                catch (Exception e)
                {
                    // BrowserInitialized is then never raised; the caller's wait for it ends the run.
                    Console.Error.WriteLine("Failed to start chromium: " + e.Message);
                }
            });
        }

        public void Load(string url)
        {
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(true));
            _ = NavigateAsync(url);
        }

        private async Task NavigateAsync(string url)
        {
            string errorText;
            try
            {
                JsonElement result = await _chromium.SendAsync("Page.navigate", new { url });
                errorText = result.TryGetProperty("errorText", out JsonElement error) ? error.GetString() : null;
            }
            catch (Exception e)
            {
                errorText = e.Message;
            }
            if (string.IsNullOrEmpty(errorText))
                return;
            LoadError?.Invoke(this, new LoadErrorEventArgs(url, ToErrorCode(errorText), errorText));
            LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(false));
        }

        /// <summary>
        /// "net::ERR_CONNECTION_REFUSED" gives ConnectionRefused.
        /// </summary>
        private static CefErrorCode ToErrorCode(string errorText)
        {
            string name = string.Concat(errorText.Replace("net::ERR_", "").Split('_')
                .Select(word => word.Length == 0 ? word : word.Substring(0, 1) + word.Substring(1).ToLowerInvariant()));
            return Enum.TryParse(name, out CefErrorCode code) ? code : CefErrorCode.Failed;
        }

        /// <summary>
        /// Runs the script in the main frame; a promise is awaited and its value returned.
        /// </summary>
        public async Task<JavascriptResponse> EvaluateScriptAsync(string script)
        {
            try
            {
                JsonElement result = await _chromium.SendAsync("Runtime.evaluate", new { expression = script, returnByValue = true, awaitPromise = true });
                if (result.TryGetProperty("exceptionDetails", out JsonElement exception))
                {
                    string message = exception.TryGetProperty("exception", out JsonElement thrown) && thrown.TryGetProperty("description", out JsonElement description)
                        ? description.GetString()
                        : exception.GetProperty("text").GetString();
                    return new JavascriptResponse { Success = false, Message = message };
                }
                JsonElement value = result.GetProperty("result");
                return new JavascriptResponse { Success = true, Result = value.TryGetProperty("value", out JsonElement v) ? ToObject(v) : null };
            }
            catch (Exception e)
            {
                return new JavascriptResponse { Success = false, Message = e.Message };
            }
        }

        private static object ToObject(JsonElement value)
        {
            switch (value.ValueKind)
            {
                case JsonValueKind.Number:
                    return value.TryGetInt32(out int i) ? (object)i : value.GetDouble();
                case JsonValueKind.String:
                    return value.GetString();
                case JsonValueKind.True:
                case JsonValueKind.False:
                    return value.GetBoolean();
                case JsonValueKind.Object:
                    return value.EnumerateObject().ToDictionary(p => p.Name, p => ToObject(p.Value));
                case JsonValueKind.Array:
                    return value.EnumerateArray().Select(ToObject).ToList();
                default:
                    return null;
            }
        }

        /// <summary>
        /// The page as it shows at Size, or null when Chromium gives no image.
        /// </summary>
        public Bitmap ScreenshotOrNull()
        {
            try
            {
                // In this stub a new capture is taken and waited for on each call. CefSharp
                // instead returns a bitmap of the last painted frame, or null before any frame is
                // painted.
                JsonElement result = _chromium.SendAsync("Page.captureScreenshot", new { format = "png" }).Result;
                return new Bitmap(Convert.FromBase64String(result.GetProperty("data").GetString()));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private Task SetViewportAsync()
        {
            return _chromium.SendAsync("Emulation.setDeviceMetricsOverride",
                new { width = _size.Width, height = _size.Height, deviceScaleFactor = 1, mobile = false });
        }

        private void OnDevToolsEvent(string method, JsonElement args)
        {
            switch (method)
            {
                case "Page.loadEventFired":
                    LoadingStateChanged?.Invoke(this, new LoadingStateChangedEventArgs(false));
                    break;
                case "Page.screencastFrame":
                    _ = _chromium.SendAsync("Page.screencastFrameAck", new { sessionId = args.GetProperty("sessionId").GetInt32() });
                    // Nothing of the frame reaches Paint here. CefSharp's OnPaintEventArgs carry
                    // the frame's pixel buffer and size.
                    _paint?.Invoke(this, new OnPaintEventArgs());
                    break;
                case "Runtime.executionContextCreated":
                    if (args.GetProperty("context").TryGetProperty("auxData", out JsonElement auxData) &&
                        auxData.TryGetProperty("isDefault", out JsonElement isDefault) && isDefault.GetBoolean())
                        _mainFrameContext = true;
                    break;
                case "Runtime.executionContextsCleared":
                    _mainFrameContext = false;
                    break;
                case "Runtime.consoleAPICalled":
                    var text = args.GetProperty("args").EnumerateArray()
                        .Select(a => a.TryGetProperty("value", out JsonElement v) ? v.ToString() : a.TryGetProperty("description", out JsonElement d) ? d.GetString() : "");
                    string source = "";
                    int line = 0;
                    if (args.TryGetProperty("stackTrace", out JsonElement stack) && stack.GetProperty("callFrames").GetArrayLength() > 0)
                    {
                        JsonElement frame = stack.GetProperty("callFrames")[0];
                        source = frame.GetProperty("url").GetString();
                        line = frame.GetProperty("lineNumber").GetInt32() + 1;
                    }
                    ConsoleMessage?.Invoke(this, new ConsoleMessageEventArgs(string.Join(" ", text), source, line));
                    break;
            }
        }

        public void Dispose()
        {
            _chromium?.Dispose();
            _chromium = null;
        }
    }
}
