using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Loader;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Setup.Extensions.Helpers;
using Cyleno.Setup.Extensions.Host;
using Cyleno.Setup.Extensions.Types;
using Google.Protobuf.WellKnownTypes;
using Grpc.Net.Client;
using Microsoft.Extensions.Hosting.Internal;
using Microsoft.Extensions.Logging.Abstractions;
using VmCallbackImpl;
using VmSetupExtensions;
using Xunit;

namespace Tools.Tests
{
    /// <summary>
    /// 111, the setup extensions host, and 003, its string coder. The coder is Windows DPAPI and the host
    /// logs and runs plug-ins under Windows identities, so on other systems these show where that stops.
    /// </summary>
    public class SetupExtensionsHostTests
    {
        [Fact]
        public async Task Main_ReadsTheInstallersPipeMessage_AndEndsWhenNoInstallerMutexIsHeld()
        {
            string pipeName = "tools-tests-" + Guid.NewGuid().ToString("N");
            using var pipe = new NamedPipeServerStream(pipeName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.Asynchronous);
            string program = Path.Combine(AppContext.BaseDirectory, "Cyleno.Setup.Extensions.Host" + (OperatingSystem.IsWindows() ? ".exe" : ""));
            using var host = Process.Start(new ProcessStartInfo(program, pipeName) { UseShellExecute = false });
            using (var wait = new CancellationTokenSource(TimeSpan.FromSeconds(30)))
                await pipe.WaitForConnectionAsync(wait.Token);

            // ConnectionMessage: callback port, host port, then 128 UTF-16 characters of entropy.
            var message = new byte[4 + 256];
            BitConverter.TryWriteBytes(message.AsSpan(0), (ushort)CaptureTests.FreePort());
            BitConverter.TryWriteBytes(message.AsSpan(2), (ushort)CaptureTests.FreePort());
            Encoding.Unicode.GetBytes("entropy").CopyTo(message, 4);
            await pipe.WriteAsync(message);

            Assert.True(host.WaitForExit(60000));
            // On Windows the worker stops the host at once because no installer mutex exists; elsewhere the
            // host's file logger cannot take the Windows identity and Main returns that HResult.
            int expected = OperatingSystem.IsWindows() ? 0 : new PlatformNotSupportedException().HResult & 0xFF;
            Assert.Equal(expected, host.ExitCode);
        }

        [Fact]
        public void Host_AnswersItsGrpcCallsOnLoopback_AndShutdownStopsTheApplication()
        {
            var lifetime = new ApplicationLifetime(NullLogger<ApplicationLifetime>.Instance);
            ushort port = (ushort)CaptureTests.FreePort();
            var host = new VmSetupExtensionsHost(lifetime, port, (ushort)CaptureTests.FreePort(), "entropy");
            try
            {
                using var channel = GrpcChannel.ForAddress($"http://127.0.0.1:{port}",
                    new GrpcChannelOptions { HttpHandler = new HttpClientHandler { UseProxy = false } });
                var client = new VmSetupExtensionsSvc.VmSetupExtensionsSvcClient(channel);

                // Paths that the installer did not code are refused with the decoder's HResult and no ID.
                var created = client.CreateExtension(new CreateExtensionMsg
                {
                    AssemblyPath = "plain text", NativeAssemblyPath = "", ClassName = "", Type = (uint)ExtensionTypes.eET_Function
                });
                Assert.Equal(0u, created.ExtensionId);
                Assert.Equal(unchecked((uint)new FormatException().HResult), created.RetVal);

                // No extension 3 exists: the failure is only logged and the call still answers.
                client.Commit(new ExecuteMethodMsg { ExtensionId = 3 });
                Assert.False(lifetime.ApplicationStopping.IsCancellationRequested);

                client.Shutdown(new Empty());
                Assert.True(lifetime.ApplicationStopping.IsCancellationRequested);
            }
            finally
            {
                host.Shutdown();
            }
        }

        [Fact]
        public void AssemblyLoader_LoadsAPlugInApartFromTheHostsCopy()
        {
            string path = typeof(StringCoder).Assembly.Location;
            var loader = new AssemblyLoader(path);

            Assembly plugIn = loader.LoadFromAssemblyName(new AssemblyName(Path.GetFileNameWithoutExtension(path)));

            Assert.Same(loader, AssemblyLoadContext.GetLoadContext(plugIn));
            Assert.NotSame(typeof(StringCoder).Assembly, plugIn);
            Assert.Equal(path, plugIn.Location);
        }

        [Fact]
        public void StringCoder_RoundTripsWithTheSameEntropy()
        {
            var coder = new StringCoder(Encoding.Unicode.GetBytes("entropy"));
            if (!OperatingSystem.IsWindows())
            {
                // DPAPI (the machine key) exists on Windows only.
                Assert.Throws<PlatformNotSupportedException>(() => coder.EncodeString(@"C:\Extensions\Plugin.dll"));
                return;
            }

            Assert.Equal(@"C:\Extensions\Plugin.dll", coder.DecodeString(coder.EncodeString(@"C:\Extensions\Plugin.dll")));
            Assert.Equal(string.Empty, coder.DecodeString(coder.EncodeString(null)));
        }
    }
}
