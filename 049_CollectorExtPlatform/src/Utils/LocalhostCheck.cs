using System.Net;

namespace Collector.ExtPlatform.Utils
{
    /// <summary>
    /// Whether a host name or address names this machine.
    /// </summary>
    public static class LocalhostCheck
    {
        public static bool IsLocal(string host)
        {
            // Empty, ".", "localhost", the machine name, or a name whose first dot-separated label
            // is the machine name count as local without a lookup, ignoring case.
            if (string.IsNullOrWhiteSpace(host) || host == "." ||
                host.Equals("localhost", StringComparison.OrdinalIgnoreCase) ||
                host.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase) ||
                host.Split('.')[0].Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                return true;
            // Any resolution failure, such as an unknown host, counts as not local.
            try
            {
                var local = Dns.GetHostAddresses(Dns.GetHostName());
                return Dns.GetHostAddresses(host).Any(a => IPAddress.IsLoopback(a) || local.Contains(a));
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
