using System;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using Cyleno.Reporter.Shared.Interfaces;
using Cyleno.StructuredLogging;
using MelneRio.Enums;
using SelvoVio;
using Serilog;

namespace Cyleno.Reporter.Service.Services
{
    /// <summary>
    /// Forwards the audit trail to the syslog server of the common settings (SyslogEnabled, SyslogServerAddress,
    /// SyslogServerPort, SyslogFacility, SyslogTransportProtocol: 0 UDP, 1 TCP, 2 TLS over TCP): each message
    /// in the RFC 5424 form, over TCP and TLS framed by its octet count (RFC 6587). The settings are read at
    /// start and again on ReloadSettings (the Monitor asks for it when they change); a message that cannot be
    /// sent is logged and dropped.
    /// </summary>
    public class SysLogSendService : ISysLogSendService
    {
        private static readonly ILogger Log = LogProvider.GetLogger();
        private readonly object _lock = new();
        private (bool Enabled, string Address, int Port, int Facility, int Protocol) _settings;

        public SysLogSendService()
        {
            ReloadSettings();
        }

        public void ReloadSettings()
        {
            lock (_lock)
                _settings = (CommonSettings.SyslogEnabled, CommonSettings.SyslogServerAddress, CommonSettings.SyslogServerPort,
                    CommonSettings.SyslogFacility, CommonSettings.SyslogTransportProtocol);
        }

        public void AddMessage(SyslogSeverity severity, string msg)
        {
            var settings = _settings;
            if (!settings.Enabled || string.IsNullOrWhiteSpace(settings.Address))
                return;
            var text = Format(settings.Facility, severity, msg);
            try
            {
                lock (_lock)
                    Send(settings.Address, settings.Port, settings.Protocol, text);
            }
            catch (Exception e)
            {
                Log.Warning(e, $"The syslog message could not be sent to {settings.Address}:{settings.Port}");
            }
        }

        /// <summary>&lt;PRI&gt;1 TIMESTAMP HOSTNAME APP-NAME PROCID - - MSG</summary>
        private static string Format(int facility, SyslogSeverity severity, string msg)
        {
            var level = severity == SyslogSeverity.Unknown ? (int)SyslogSeverity.Informational : (int)severity;
            return $"<{facility * 8 + level}>1 {DateTimeOffset.UtcNow:yyyy-MM-ddTHH:mm:ss.fffZ} {Environment.MachineName} {ServiceShared.EventSource?.Replace(' ', '_') ?? "Reporter"} {Environment.ProcessId} - - {msg}";
        }

        private static void Send(string address, int port, int protocol, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            if (protocol == 0)
            {
                using var udp = new UdpClient();
                udp.Send(bytes, bytes.Length, address, port);
                return;
            }

            using var tcp = new TcpClient(address, port);
            using var stream = protocol == 2 ? Tls(tcp, address) : (System.IO.Stream)tcp.GetStream();
            var framed = Encoding.UTF8.GetBytes($"{bytes.Length} ");
            stream.Write(framed, 0, framed.Length);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static SslStream Tls(TcpClient tcp, string address)
        {
            var ssl = new SslStream(tcp.GetStream());
            ssl.AuthenticateAsClient(address);
            return ssl;
        }
    }
}
