/*
 * Builds this machine's fully qualified host name from the IP global properties, or returns the
 * machine name if reading them throws.
 */
using System.Net.NetworkInformation;

namespace MelneRio.Agent.Core.Utils;

public static class DnsUtils
{
    public static string GetLocalhostFqdn()
    {
        try
        {
            var ipProperties = IPGlobalProperties.GetIPGlobalProperties();
            // A blank domain or the literal "(none)" means there is no domain, so only the host
            // name is used; host "web1" with domain "corp" gives "web1.corp".
            var fqdn = string.IsNullOrWhiteSpace(ipProperties.DomainName) ||
                       string.Equals(ipProperties.DomainName, "(none)", StringComparison.InvariantCultureIgnoreCase)
                ? ipProperties.HostName
                : ipProperties.HostName + "." + ipProperties.DomainName;

            return fqdn;
        }
        catch (Exception)
        {
            return Environment.MachineName;
        }
    }
}
