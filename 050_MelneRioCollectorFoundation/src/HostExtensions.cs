using System.Net;

namespace MelneRio.Collector.Foundation;

public static class HostExtensions
{
    /// <summary>
    /// The host's own name: this machine's DNS host name for the local host, else the name it was given.
    /// </summary>
    public static string GetHostname(this IHost host)
        => host.isLocal ? Dns.GetHostName() : host.Name;
}
