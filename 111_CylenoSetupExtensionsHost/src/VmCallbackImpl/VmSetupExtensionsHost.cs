using System.Text;
using Grpc.Core;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Cyleno.Setup.Extensions.Host;
using Cyleno.Setup.Extensions.Host.Log;

namespace VmCallbackImpl
{
    /// <summary>
    /// The gRPC server that HostWorker starts: serves the extensions service on 127.0.0.1 at the port the
    /// installer sent, with the installer's entropy (its UTF-16 bytes) for the string coder and the
    /// installer's callback port for the plug-ins' callback. Shutdown stops the server.
    /// </summary>
    internal class VmSetupExtensionsHost
    {
        private static ILogger<VmSetupExtensionsHost>? _logger = ApplicationLogging.LoggerFactory?.CreateLogger<VmSetupExtensionsHost>();

        private readonly Server _server;

        public VmSetupExtensionsHost(IHostApplicationLifetime hostApplicationLifetime, ushort hostPort, ushort callbackPort, string entropy)
        {
            var service = new VmSetupExtensionsImpl(Encoding.Unicode.GetBytes(entropy), hostApplicationLifetime, callbackPort);
            _server = new Server
            {
                Services = { VmSetupExtensions.VmSetupExtensionsSvc.BindService(service) },
                Ports = { new ServerPort(@"127.0.0.1", hostPort, ServerCredentials.Insecure) }
            };
            _server.Start();
            _logger?.LogInformation("Extensions service listens on 127.0.0.1:{port}, callback port {callbackPort}.", hostPort, callbackPort);
        }

        public void Shutdown()
        {
            _server.ShutdownAsync().Wait();
        }
    }
}
