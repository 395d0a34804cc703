using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Cyleno.Capture;
using Xunit;

namespace Tools.Tests
{
    /// <summary>
    /// 015: the capture program (run as CaptureManager runs it, from beside this assembly) with its browser
    /// stand-in, which renders through headless Chromium.
    /// </summary>
    public class CaptureTests
    {
        /// <summary>
        /// The page reports its size and sets the ready flag only after 300 ms, so the capture has
        /// to wait for the flag, not just for the load.
        /// </summary>
        private const string Dashboard = "<html><body style=\"margin:0;background:#2a6\"><div id=\"main-container\">Dashboard</div>" +
            "<script>setTimeout(function () { window.internalDashboardWidth = 640; window.internalDashboardHeight = 360;" +
            " window.internalDashboardReadyFlag = true; }, 300);</script></body></html>";

        /// <summary>
        /// The executable carries the .exe extension only on Windows.
        /// </summary>
        private static string Program => Path.Combine(AppContext.BaseDirectory, "Cyleno.Capture" + (OperatingSystem.IsWindows() ? ".exe" : ""));

        [Fact]
        public async Task CaptureDashboard_SavesThePageAtTheSizeItReports()
        {
            int port = FreePort();
            string secret = null;
            using var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            _ = Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    // GetContextAsync throws once the listener is stopped on disposal, which ends
                    // the loop.
                    try { context = await listener.GetContextAsync(); } catch (Exception) { return; }
                    // Every path gets the page; only the dashboard's headless request records the
                    // secret.
                    if (context.Request.Url.AbsolutePath == "/dashboards/7/headless")
                        secret = context.Request.QueryString["secret"];
                    byte[] page = Encoding.UTF8.GetBytes(Dashboard);
                    context.Response.ContentType = "text/html";
                    context.Response.OutputStream.Write(page, 0, page.Length);
                    context.Response.Close();
                }
            });
            string output = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");

            // The ampersand in the secret checks that it reaches the server escaped and arrives
            // whole in the query.
            await new CaptureManager().CaptureDashboard(new Uri($"http://127.0.0.1:{port}/"), 7, 500, "tok&en", output);

            Assert.Equal("tok&en", secret);
            byte[] png = File.ReadAllBytes(output);
            // The first four bytes of a PNG signature.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png[..4]);
            // The page reports 640 x 360; the program adds a 30-pixel margin to each.
            Assert.Equal(670, BigEndian(png, 16));
            Assert.Equal(390, BigEndian(png, 20));
            File.Delete(output);
        }

        [Fact]
        public void Main_WithoutOutput_ExitsWithArgumentsError()
        {
            // Standard output is read to the end before waiting, so a full pipe cannot stall the
            // child.
            using var capture = Process.Start(new ProcessStartInfo(Program, "-Url:http://127.0.0.1:9/ -Width:300") { UseShellExecute = false, RedirectStandardOutput = true });
            capture.StandardOutput.ReadToEnd();
            Assert.True(capture.WaitForExit(60000));
            Assert.Equal((int)CaptureRetCodes.ArgumentsError, capture.ExitCode);
        }

        [Fact]
        public void Main_AgainstAnUnreachableServer_ExitsWithWebserverNotFound()
        {
            string output = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            // A port with no listener, so the connection is refused. -NoProxy keeps the loopback
            // request off any proxy.
            using var capture = Process.Start(new ProcessStartInfo(Program,
                $"-Url:http://127.0.0.1:{FreePort()}/dashboards/1/headless -Output:{output} -Width:300 -TimeoutSec:60 -NoProxy")
                { UseShellExecute = false, RedirectStandardOutput = true });
            capture.StandardOutput.ReadToEnd();
            Assert.True(capture.WaitForExit(90000));
            Assert.Equal((int)CaptureRetCodes.WebserverNotFound, capture.ExitCode);
            Assert.False(File.Exists(output));
        }

        /// <summary>
        /// A PNG has an 8-byte signature, then the IHDR length (4) and type (4). The width
        /// therefore sits at byte 16 and the height at byte 20, both big-endian.
        /// </summary>
        private static int BigEndian(byte[] data, int offset) =>
            data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3];

        internal static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }
    }
}
