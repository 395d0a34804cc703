using System.Threading.Tasks;
using Google.Protobuf.WellKnownTypes;
using Grpc.Core;
using MelneRio.Proto.Monitor;
using SelvoVio;

namespace MelneRio.SettingsTool.MonitorGrpcClient
{
    /// <summary>
    /// The monitoring service's gRPC server at the address its settings give (GrpcServerHostname,
    /// GrpcServerPort; TLS unless GrpcInsecureConnection is set).
    /// </summary>
    public class MonitorGrpcClient
    {
        /// <summary>
        /// Asks the monitoring service to ready its logs for an export; waits at most a minute.
        /// </summary>
        public async Task PrepareExportLogs()
        {
            var credentials = MonitorServiceSettings.GrpcInsecureConnection ? ChannelCredentials.Insecure : new SslCredentials();
            var channel = new Channel(MonitorServiceSettings.GrpcServerHostname, MonitorServiceSettings.GrpcServerPort, credentials);
            try
            {
                var client = new MonitorService.MonitorServiceClient(channel);
                await client.PrepareExportLogsAsync(new Empty(), deadline: System.DateTime.UtcNow.AddMinutes(1));
            }
            finally
            {
                await channel.ShutdownAsync();
            }
        }
    }
}
