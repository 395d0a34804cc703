// Stand-in for the CefSharp browser engine: one headless Chromium process, driven over the DevTools protocol.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace CefSharp.DevTools
{
    /// <summary>
    /// Starts `chromium --headless` with a new profile folder and a DevTools port of its choosing, connects
    /// to its page, sends commands and hands every protocol event to Event. Dispose ends the process and
    /// removes the profile folder.
    /// </summary>
    internal sealed class ChromiumProcess : IDisposable
    {
        private readonly Process _process;
        private readonly string _userDataDir;
        private readonly ClientWebSocket _socket = new ClientWebSocket();
        private readonly SemaphoreSlim _sendLock = new SemaphoreSlim(1, 1);
        private readonly ConcurrentDictionary<int, TaskCompletionSource<JsonElement>> _pending = new ConcurrentDictionary<int, TaskCompletionSource<JsonElement>>();
        private int _lastId;

        /// <summary>
        /// Protocol events: method name and params.
        /// </summary>
        public event Action<string, JsonElement> Event;

        private ChromiumProcess(Process process, string userDataDir)
        {
            _process = process;
            _userDataDir = userDataDir;
        }

        public static async Task<ChromiumProcess> StartAsync(IDictionary<string, string> switches, int width, int height, TimeSpan timeout)
        {
            string userDataDir = Path.Combine(Path.GetTempPath(), "cefsharp-" + Path.GetRandomFileName());
            Directory.CreateDirectory(userDataDir);
            var startInfo = new ProcessStartInfo("chromium")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            foreach (string arg in new[] { "--headless", "--no-sandbox", "--disable-gpu", "--disable-quic", "--no-first-run",
                         "--disable-background-networking", "--disable-component-update", "--disable-sync", "--hide-scrollbars",
                         "--user-data-dir=" + userDataDir, "--remote-debugging-port=0", $"--window-size={width},{height}" })
            {
                startInfo.ArgumentList.Add(arg);
            }
            foreach (var pair in switches)
            {
                startInfo.ArgumentList.Add(string.IsNullOrEmpty(pair.Value) || pair.Value == "1" ? "--" + pair.Key : $"--{pair.Key}={pair.Value}");
            }
            startInfo.ArgumentList.Add("about:blank");

            var chromium = new ChromiumProcess(Process.Start(startInfo), userDataDir);
            try
            {
                // Chromium's own output is not this tool's output.
                chromium._process.OutputDataReceived += (s, e) => { };
                chromium._process.ErrorDataReceived += (s, e) => { };
                chromium._process.BeginOutputReadLine();
                chromium._process.BeginErrorReadLine();
                if (CefSharpSettings.SubprocessExitIfParentProcessClosed)
                {
                    AppDomain.CurrentDomain.ProcessExit += (s, e) => chromium.Dispose();
                }
                await chromium.ConnectAsync(timeout);
                return chromium;
            }
            catch
            {
                chromium.Dispose();
                throw;
            }
        }

        private async Task ConnectAsync(TimeSpan timeout)
        {
            // Chromium writes the port it listens on into DevToolsActivePort of the profile folder.
            string portFile = Path.Combine(_userDataDir, "DevToolsActivePort");
            var stopwatch = Stopwatch.StartNew();
            while (!File.Exists(portFile) || new FileInfo(portFile).Length == 0)
            {
                if (_process.HasExited)
                    throw new InvalidOperationException($"chromium exited with code {_process.ExitCode} before it listened");
                if (stopwatch.Elapsed > timeout)
                    throw new TimeoutException("chromium did not open its DevTools port");
                await Task.Delay(50);
            }
            string port = File.ReadAllLines(portFile)[0].Trim();

            using (var http = new HttpClient(new HttpClientHandler { UseProxy = false }))
            {
                string pageUrl = null;
                using (JsonDocument targets = JsonDocument.Parse(await http.GetStringAsync($"http://127.0.0.1:{port}/json/list")))
                {
                    foreach (JsonElement target in targets.RootElement.EnumerateArray())
                    {
                        if (target.GetProperty("type").GetString() == "page")
                        {
                            pageUrl = target.GetProperty("webSocketDebuggerUrl").GetString();
                            break;
                        }
                    }
                }
                if (pageUrl == null)
                {
                    var response = await http.PutAsync($"http://127.0.0.1:{port}/json/new?about:blank", null);
                    using (JsonDocument page = JsonDocument.Parse(await response.Content.ReadAsStringAsync()))
                        pageUrl = page.RootElement.GetProperty("webSocketDebuggerUrl").GetString();
                }
                _socket.Options.Proxy = null;
                await _socket.ConnectAsync(new Uri(pageUrl), CancellationToken.None);
            }
            _ = Task.Run(ReceiveLoop);
        }

        /// <summary>
        /// Sends one command and returns its result; a protocol error becomes InvalidOperationException.
        /// </summary>
        public async Task<JsonElement> SendAsync(string method, object parameters = null)
        {
            int id = Interlocked.Increment(ref _lastId);
            var answer = new TaskCompletionSource<JsonElement>(TaskCreationOptions.RunContinuationsAsynchronously);
            _pending[id] = answer;
            byte[] message = JsonSerializer.SerializeToUtf8Bytes(new { id, method, @params = parameters ?? new object() });
            await _sendLock.WaitAsync();
            try
            {
                await _socket.SendAsync(message, WebSocketMessageType.Text, true, CancellationToken.None);
            }
            finally
            {
                _sendLock.Release();
            }
            return await answer.Task;
        }

        private async Task ReceiveLoop()
        {
            var buffer = new byte[64 * 1024];
            var message = new MemoryStream();
            try
            {
                while (_socket.State == WebSocketState.Open)
                {
                    WebSocketReceiveResult part = await _socket.ReceiveAsync(buffer, CancellationToken.None);
                    if (part.MessageType == WebSocketMessageType.Close)
                        break;
                    message.Write(buffer, 0, part.Count);
                    if (!part.EndOfMessage)
                        continue;
                    JsonElement root;
                    using (JsonDocument document = JsonDocument.Parse(message.ToArray()))
                        root = document.RootElement.Clone();
                    message.SetLength(0);

                    if (root.TryGetProperty("id", out JsonElement id))
                    {
                        if (_pending.TryRemove(id.GetInt32(), out var answer))
                        {
                            if (root.TryGetProperty("error", out JsonElement error))
                                answer.TrySetException(new InvalidOperationException(error.GetProperty("message").GetString()));
                            else
                                answer.TrySetResult(root.GetProperty("result"));
                        }
                    }
                    else if (root.TryGetProperty("method", out JsonElement method))
                    {
                        Event?.Invoke(method.GetString(), root.TryGetProperty("params", out JsonElement p) ? p : default);
                    }
                }
            }
            catch (Exception)
            {
                // The connection ended (the browser was disposed or Chromium exited).
            }
            foreach (var answer in _pending.Values)
                answer.TrySetException(new InvalidOperationException("The browser connection is closed"));
        }

        public void Dispose()
        {
            try
            {
                _socket.Abort();
                if (!_process.HasExited)
                {
                    _process.Kill(true);
                    _process.WaitForExit(5000);
                }
                Directory.Delete(_userDataDir, true);
            }
            catch (Exception)
            {
                // Already ended or removed.
            }
        }
    }
}
