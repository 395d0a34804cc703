// Stand-in for the backup product's syslog client library (Cyleno.Backup.SyslogClient), which is not served.
// A message is written in the RFC 5424 form (<PRI>1 TIMESTAMP HOST APP PROCID MSGID - MSG) and sent to the
// server given to Create: one datagram over UDP; over TCP and TLS (RFC 6587/5425) with its length in front,
// TLS checking the server's certificate with the caller's callback. Severities are the suite's (MelneRio.Enums).
using System;
using System.Globalization;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using MelneRio.Enums;

namespace Cyleno.Backup.SyslogClient
{
    public enum SyslogTransportProtocol
    {
        Udp,
        Tcp,
        Tls
    }

    public enum SyslogFacility
    {
        Kernel,
        User,
        Mail,
        Daemon,
        Auth,
        Syslog,
        Lpr,
        News,
        Uucp,
        Cron,
        AuthPriv,
        Ftp,
        Ntp,
        LogAudit,
        LogAlert,
        Clock,
        Local0,
        Local1,
        Local2,
        Local3,
        Local4,
        Local5,
        Local6,
        Local7
    }

    public class SyslogMessage
    {
        public SyslogFacility Facility { get; set; } = SyslogFacility.User;
        public SyslogSeverity Severity { get; set; } = SyslogSeverity.Notice;
        public DateTimeOffset Timestamp { get; set; } = DateTimeOffset.Now;
        public string HostName { get; set; }
        public string ApplicationName { get; set; }
        public string ProcId { get; set; }
        public string MsgId { get; set; }
        public string Msg { get; set; }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "<{0}>1 {1} {2} {3} {4} {5} - {6}",
                (int)Facility * 8 + (int)Severity, Timestamp.ToString("yyyy-MM-ddTHH:mm:ss.fffK", CultureInfo.InvariantCulture),
                Field(HostName), Field(ApplicationName), Field(ProcId), Field(MsgId), Msg);
        }

        private static string Field(string value) => string.IsNullOrEmpty(value) ? "-" : value.Replace(' ', '_');
    }

    public class SyslogClientOptions
    {
        public RemoteCertificateValidationCallback CustomCertificateValidationCallback { get; set; }
    }

    public interface ISyslogClient : IDisposable
    {
        void Send(SyslogMessage message);
    }

    public sealed class SyslogClient : ISyslogClient
    {
        private readonly object _lock = new object();
        private readonly UdpClient _udp;
        private readonly TcpClient _tcp;
        private readonly Stream _stream;

        private SyslogClient(UdpClient udp, TcpClient tcp, Stream stream)
        {
            _udp = udp;
            _tcp = tcp;
            _stream = stream;
        }

        /// <summary>
        /// Connects to the server (TCP and TLS at once; UDP has no connection): a server that cannot be
        /// reached over TCP or TLS throws here.
        /// </summary>
        public static ISyslogClient Create(string host, ushort port, SyslogTransportProtocol protocol, SyslogClientOptions options)
        {
            if (string.IsNullOrEmpty(host))
                throw new ArgumentException("No syslog server address", nameof(host));

            if (protocol == SyslogTransportProtocol.Udp)
            {
                var udp = new UdpClient();
                udp.Connect(host, port);
                return new SyslogClient(udp, null, null);
            }

            var tcp = new TcpClient();
            tcp.Connect(host, port);
            Stream stream = tcp.GetStream();
            if (protocol == SyslogTransportProtocol.Tls)
            {
                var ssl = new SslStream(stream, false, options?.CustomCertificateValidationCallback);
                ssl.AuthenticateAsClient(host);
                stream = ssl;
            }
            return new SyslogClient(null, tcp, stream);
        }

        public void Send(SyslogMessage message)
        {
            byte[] payload = Encoding.UTF8.GetBytes(message.ToString());
            lock (_lock)
            {
                if (_udp != null)
                {
                    _udp.Send(payload, payload.Length);
                    return;
                }
                byte[] frame = Encoding.ASCII.GetBytes(payload.Length.ToString(CultureInfo.InvariantCulture) + " ");
                _stream.Write(frame, 0, frame.Length);
                _stream.Write(payload, 0, payload.Length);
                _stream.Flush();
            }
        }

        public void Dispose()
        {
            _stream?.Dispose();
            _tcp?.Close();
            _udp?.Close();
        }
    }
}
